using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
    #region Model.File
	#region Default Summary

	#endregion Default Summary
    #region Base.DashboardGraphSalesValueOfInventory

    [Serializable()]
    public class GenDashboardGraphSalesValueOfInventory : RenrenexBusinessBase<DashboardGraphSalesValueOfInventory>, IRenrenexBusinessBase, IDashboardGraphListObject
    {

        #region Business Properties and Methods

        [NonSerialized()]
        protected static readonly ILog log = LogManager.GetLogger(typeof(DashboardGraphSalesValueOfInventory));

        protected System.Nullable<int> _GroupNo = null;
        protected System.Nullable<decimal> _Total = null;

        //Property Declaration
        
        #region GroupNo
        public virtual System.Nullable<int> GroupNo
        {
             get
             {
                if (CanReadProperty("GroupNo"))
                {
                    return _GroupNo;
                }
                throw new System.Security.SecurityException(System.String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "GroupNo"));
             }

            set
            {
                if (CanWriteProperty("GroupNo"))
                {
                    if (_GroupNo != value)
                    {
                        _GroupNo = value;
                        PropertyHasChanged("GroupNo");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(System.String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "GroupNo"));
                }
            }
        }
        #endregion GroupNo
        #region Total
        public virtual System.Nullable<decimal> Total
        {
             get
             {
                if (CanReadProperty("Total"))
                {
                    return _Total;
                }
                throw new System.Security.SecurityException(System.String.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Total"));
             }

            set
            {
                if (CanWriteProperty("Total"))
                {
                    if (_Total != value)
                    {
                        _Total = value;
                        PropertyHasChanged("Total");
                    }
                }
                else
                {
                    throw new System.Security.SecurityException(System.String.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Total"));
                }
            }
        }
        #endregion Total

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            List<BrokenRule> list = new List<BrokenRule>();

            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                list.Add(rule);
            }
            return list;
        }
		#endregion

            #region " Business Rules "

			#region "Object Specific Rules"
        protected override void AddBusinessRules() 
        {
            #region Decimal Max & Precision Rules
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Total", 38, 8));
            #endregion
			DoAddCustomBusinessRules();
        } 
        
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }

        #endregion
            #endregion " Business Rules "

            #region " Authorization Rules "

		#region "Object Specific Rules"
        protected override void AddAuthorizationRules()
        {
        }
        #endregion

            #endregion " Authorization Rules "

            #region " Permissions "

        public virtual bool CanAddObject()
        {
            return true;
        }

        public virtual bool CanGetObject()
        {
            return true;
        }

        public virtual bool CanDeleteObject()
        {
            bool result = true; 
            
            return result;
        }

        public virtual bool CanEditObject()
        {
            bool result = true; 
            
            return result;
        }

            #endregion " Permissions "

		//Utility methods

        private static int _lastId = -1;
        private int _myId = -1;
        private static object _lastLockObject = new object();


        protected override object GetIdValue()
        {
            return _myId;
        }

        #region CloneFrom, Clone All Field(s) From Another

        public void CloneFrom(DashboardGraphSalesValueOfInventory source)
        {
            _GroupNo = source._GroupNo;
            _Total = source._Total;
            MarkDirty();
        }




        #endregion


            #region " Id Methods "

        private int SetNewId()
        {
            int result;
            using (TimedLock.Lock(_lastLockObject))
            {
                result = _lastId--;
                if (result == int.MinValue)
                {
                    result = -1;
                    _lastId = -1;
                }
                _myId = result;
            }
            return _myId;
        }

            #endregion " Id methods "

            #region " Constructors "

        protected GenDashboardGraphSalesValueOfInventory()
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }
        
        protected GenDashboardGraphSalesValueOfInventory(NullableDataReader dr)
        {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);

            ValidationRules.CheckRules();
        }

            #endregion " Constructors "

            #region " DataPortal Methods "

        protected virtual void SetStaticDefaultValues() 
        { 
        }

        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            return SqlErrorParser.PublicInstance;
        }
 
		[RunLocal()]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        public virtual void DoSetDefaultValues() 
        { 
        }

        protected virtual void Fetch(NullableDataReader dr)
        {
            _GroupNo = dr.GetNullableInt32("GroupNo");
            _Total = dr.GetNullableDecimal("Total");
            MarkOld();
            ValidationRules.CheckRules();
        }
            #endregion " DataPortal Methods "
    }
    #endregion Default.DashboardGraphSalesValueOfInventory

	#region Objects.DashboardGraphSalesValueOfInventory

	//Specific Objects File Section


    [Serializable()]
    public class DashboardGraphSalesValueOfInventory : GenDashboardGraphSalesValueOfInventory
    {
        #region " Security "

        protected static DashboardGraphSalesValueOfInventory securityInstance = null;

        public static DashboardGraphSalesValueOfInventory SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new DashboardGraphSalesValueOfInventory();
                }
                return securityInstance;
            }
        }

        #endregion

        #region " Factory Methods "

        internal static DashboardGraphSalesValueOfInventory NewDashboardGraphSalesValueOfInventory()
        {
            return new DashboardGraphSalesValueOfInventory();
        }

        internal static DashboardGraphSalesValueOfInventory GetDashboardGraphSalesValueOfInventory(NullableDataReader dr)
        {
            return new DashboardGraphSalesValueOfInventory(dr);
        }

        protected DashboardGraphSalesValueOfInventory()
        {

        }

        protected DashboardGraphSalesValueOfInventory(NullableDataReader dr)
            : base(dr)
        {

        }
        #endregion
    }
	#endregion Objectsllection.DashboardGraphSalesValueOfInventory

	#region DashboardGraphSalesValueOfInventoryList

    #region Model.Objectn Description

    /// <summary>
    ///   This is a generated <see cref="GenDashboardGraphSalesValueOfInventoryList"/> business object.
    /// </summary>
    #endregion Model.ObjectescriptionObjectele.ObjectegetFromParameters


    [Serializable()]
    public class GenDashboardGraphSalesValueOfInventoryList : BusinessListBase<DashboardGraphSalesValueOfInventoryList, DashboardGraphSalesValueOfInventory>
    {
        #region Business Methods

        public virtual int? GetLineNumber(DashboardGraphSalesValueOfInventory item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (item == this[i])
                {
                    return i + 1;
                }
            }
            return null;
        }

        public virtual void AddNewDashboardGraphSalesValueOfInventory()
        {
            DashboardGraphSalesValueOfInventory item = DashboardGraphSalesValueOfInventory.NewDashboardGraphSalesValueOfInventory();
            Add(item);
            item.DoSetDefaultValues();
        }

        public DashboardGraphSalesValueOfInventory AddNew()
        {
            DashboardGraphSalesValueOfInventory item = DashboardGraphSalesValueOfInventory.NewDashboardGraphSalesValueOfInventory();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        protected override object AddNewCore()
        {
            DashboardGraphSalesValueOfInventory item = DashboardGraphSalesValueOfInventory.NewDashboardGraphSalesValueOfInventory();
            Add(item);
            item.DoSetDefaultValues();
            return item;
        }

        #endregion

        #region Constructors

        protected GenDashboardGraphSalesValueOfInventoryList()
        {
			AllowNew = true;
			MarkAsChild();
        }

        #endregion

        #region Clone From Another List

        public virtual void CloneFrom(DashboardGraphSalesValueOfInventoryList source)
        {
            RaiseListChangedEvents = false;
            List<DashboardGraphSalesValueOfInventory> allCurrentChilds = new List<DashboardGraphSalesValueOfInventory>(this);
            foreach (DashboardGraphSalesValueOfInventory current in allCurrentChilds)
            {
                Remove(current);
            }

            foreach (DashboardGraphSalesValueOfInventory elem in source)
            {
                DashboardGraphSalesValueOfInventory child = DashboardGraphSalesValueOfInventory.NewDashboardGraphSalesValueOfInventory();
                child.CloneFrom(elem);
                Add(child);
            }
            RaiseListChangedEvents = true;
        }
        #endregion

        #region FetchSimple

        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;
            Clear();
            while (dr.Read())
            {
                Add(DashboardGraphSalesValueOfInventory.GetDashboardGraphSalesValueOfInventory(dr));
            }
            RaiseListChangedEvents = true;
        }
        #endregion

        #region ExportToList<>

        public virtual List<DashboardGraphSalesValueOfInventory> ExportToList()
        {
            List<DashboardGraphSalesValueOfInventory> list = new List<DashboardGraphSalesValueOfInventory>();

            //add each of our actual items to the temporary list
            foreach (DashboardGraphSalesValueOfInventory obj in this)
            {
                list.Add(obj);
            }

            //return our generic list
            return list;


        }

        #endregion

        #region  Commands

        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            #region Model.DataFetchingties
			internal System.Nullable<Csla.SmartDate> FromDate;
			internal System.Nullable<Csla.SmartDate> ToDate;
			internal System.Nullable<int> GroupBy;
			#endregion Model.DataFetchingties
        
            internal DashboardGraphSalesValueOfInventoryList list;
           #region Model.Constructor
            public GenGetFromStoredProcedureCommand(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy)
            {
			#region Model.Constructor:ParameterAssignment
				this.FromDate = FromDate;
				this.ToDate = ToDate;
				this.GroupBy = GroupBy;
			#endregion Model.Constructor:ParameterAssignment
            }  
			#endregion Model.Constructor
        



            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = BulkConnection.GetManager())
                {
                    SqlConnection cn = cm.Connection;
                    using (SqlCommand command = cn.CreateCommand())
                    {
# if !(SqlServerCompact)
                        command.CommandType = CommandType.StoredProcedure;
						command.CommandText = "_UI_Dashboard_Graph_SalesValueOfInventory";
#endif

                        AddParameters(command);

                        using (NullableDataReader dr = new NullableDataReader(command.ExecuteReader()))
                        {
                            list = DashboardGraphSalesValueOfInventoryList.GetDashboardGraphSalesValueOfInventoryList(dr);
                        }

                        ExtractOutputParameters(command);
                    }
                }


            }
		#region Model.Parameters:Standard
            protected virtual void AddParameters(SqlCommand cm)
            {
                cm.Parameters.AddWithValue("@FromDate", !FromDate.HasValue ? (object) DBNull.Value : FromDate.Value.DBValue);
                cm.Parameters.AddWithValue("@ToDate", !ToDate.HasValue ? (object) DBNull.Value : ToDate.Value.DBValue);
                cm.Parameters.AddWithValue("@GroupBy", GroupBy.HasValue ? (object) GroupBy.Value : DBNull.Value);
            }
		#endregion Model.Parameters:Standard
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {

			#region Model.Parameters:OutputExtraction
            
			#endregion Model.Parameters:OutputExtraction
            }
        }//end GenGetFromStoredProcedureCommand

        #endregion Model.FetchCommandsn


    #endregion

    }//end GenDashboardGraphSalesValueOfInventoryList

	#region DashboardGraphSalesValueOfInventoryListCustom

    [Serializable()]
    public class DashboardGraphSalesValueOfInventoryList : GenDashboardGraphSalesValueOfInventoryList
    {
		#region " Factory Methods "

        internal static DashboardGraphSalesValueOfInventoryList NewDashboardGraphSalesValueOfInventoryList()
        {
            return new DashboardGraphSalesValueOfInventoryList();
        }

        internal static DashboardGraphSalesValueOfInventoryList GetDashboardGraphSalesValueOfInventoryList(NullableDataReader dr)
        {
            DashboardGraphSalesValueOfInventoryList child = new DashboardGraphSalesValueOfInventoryList();
            child.Fetch(dr);
            return child;
        }

        public DashboardGraphSalesValueOfInventoryList() { }


		#endregion




		#region Authorization Rules

		#endregion
		
		#region Business Logic


		#endregion
		
		#region Validation Rules


		#endregion
		
		#region Properties


		#endregion
		
		#region " Data Access "

		
		#endregion
		#region Model.ExecuteCommandsect
        public static DashboardGraphSalesValueOfInventoryList GetFromStoredProcedure(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy)
    	{
			GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(FromDate, ToDate, GroupBy);

			cmd = DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
			return  cmd.list;
        }
		#endregion Model.ExecuteCommandsetion
        
		#region Model.FetchCommandsn

		#region Model.DataFetchingteredProc

        [Serializable()]
        public class GetFromStoredProcedureCommand : GenDashboardGraphSalesValueOfInventoryList.GenGetFromStoredProcedureCommand
        {
			public GetFromStoredProcedureCommand(System.Nullable<Csla.SmartDate> FromDate, System.Nullable<Csla.SmartDate> ToDate, System.Nullable<int> GroupBy) :
                base(FromDate, ToDate, GroupBy) { }
		}
		#endregion Model.DataFetchingteredProcDataPortal_Delete(
        

		#endregion Model.FetchCommands

    }//end DashboardGraphSalesValueOfInventoryList

    #endregion Objectu

    #endregion
}
