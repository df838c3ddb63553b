// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Reflection;
using System.Transactions;

namespace Csla
{
	/// <summary>
	/// The data portal, always run locally: it creates (or takes) the business object and calls its
	/// DataPortal_XYZ method for the criteria by reflection, inside a TransactionScope when the
	/// method is marked [Transactional(TransactionalTypes.TransactionScope)]. Any failure reaches
	/// the caller as a <see cref="DataPortalException"/> holding the original exception.
	/// </summary>
	public static class DataPortal
	{
		public static T Create<T>()
		{
			return (T)Run("Create", typeof(T), null, false, null);
		}

		public static T Fetch<T>()
		{
			return (T)Run("Fetch", typeof(T), null, false, null);
		}

		public static T Fetch<T>(object criteria)
		{
			return (T)Run("Fetch", typeof(T), criteria, true, null);
		}

		public static void Delete(object criteria)
		{
			Run("Delete", GetObjectType(criteria), criteria, true, null);
		}

		/// <summary>
		/// Saves the object: a business object gets DataPortal_Insert, DataPortal_Update or
		/// DataPortal_DeleteSelf after its IsNew/IsDeleted state, a list DataPortal_Update and a
		/// command DataPortal_Execute. Returns the same object.
		/// </summary>
		public static T Update<T>(T obj)
		{
			return (T)Run("Update", obj.GetType(), null, false, obj);
		}

		public static T Execute<T>(T obj)
		{
			return Update(obj);
		}

		private static Type GetObjectType(object criteria)
		{
			CriteriaBase criteriaBase = criteria as CriteriaBase;
			if (criteriaBase != null)
				return criteriaBase.ObjectType;
			return criteria.GetType().DeclaringType;
		}

		private static object Run(string operation, Type objectType, object criteria, bool hasCriteria, object obj)
		{
			try
			{
				if (obj == null)
					obj = Activator.CreateInstance(objectType, true);
				Core.BusinessBase business = obj as Core.BusinessBase;
				switch (operation)
				{
					case "Create":
						if (business != null)
							business.DataPortalMarkNew();
						Call(obj, "DataPortal_Create", criteria, hasCriteria);
						break;
					case "Fetch":
						if (business != null)
							business.DataPortalMarkOld();
						Call(obj, "DataPortal_Fetch", criteria, hasCriteria);
						break;
					case "Delete":
						Call(obj, "DataPortal_Delete", criteria, hasCriteria);
						break;
					default:
						if (business != null)
						{
							if (business.IsDeleted)
							{
								if (!business.IsNew)
									Call(obj, "DataPortal_DeleteSelf", null, false);
								business.DataPortalMarkNew();
							}
							else if (business.IsNew)
							{
								Call(obj, "DataPortal_Insert", null, false);
								business.DataPortalMarkOld();
							}
							else
							{
								Call(obj, "DataPortal_Update", null, false);
								business.DataPortalMarkOld();
							}
						}
						else if (obj is CommandBase)
							Call(obj, "DataPortal_Execute", null, false);
						else
							Call(obj, "DataPortal_Update", null, false);
						break;
				}
				return obj;
			}
			catch (Exception ex)
			{
				Exception original = ex;
				while (original is TargetInvocationException && original.InnerException != null)
					original = original.InnerException;
				throw new DataPortalException("DataPortal." + operation + " failed (" + original.Message + ")", original);
			}
		}

		private static void Call(object obj, string methodName, object criteria, bool hasCriteria)
		{
			MethodInfo method = FindMethod(obj.GetType(), methodName, criteria, hasCriteria);
			object[] args = hasCriteria ? new object[] { criteria } : new object[0];
			TransactionalAttribute transactional = (TransactionalAttribute)Attribute.GetCustomAttribute(method, typeof(TransactionalAttribute), true);
			if (transactional != null && transactional.TransactionType != TransactionalTypes.Manual)
			{
				using (TransactionScope scope = new TransactionScope())
				{
					method.Invoke(obj, args);
					scope.Complete();
				}
			}
			else
				method.Invoke(obj, args);
		}

		/// <summary>
		/// Finds the method by name through the whole class chain, private ones included. With
		/// criteria, the overload whose parameter type fits the criteria's runtime type most
		/// closely wins; without, the parameterless one. The most derived declaration wins a tie.
		/// </summary>
		private static MethodInfo FindMethod(Type type, string methodName, object criteria, bool hasCriteria)
		{
			MethodInfo best = null;
			Type bestParameter = null;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != methodName)
						continue;
					ParameterInfo[] parameters = m.GetParameters();
					if (!hasCriteria)
					{
						if (parameters.Length == 0)
							return m;
						continue;
					}
					if (parameters.Length != 1)
						continue;
					Type p = parameters[0].ParameterType;
					bool fits = criteria == null ? !p.IsValueType : p.IsInstanceOfType(criteria);
					if (fits && (best == null || (p != bestParameter && bestParameter.IsAssignableFrom(p))))
					{
						best = m;
						bestParameter = p;
					}
				}
			}
			if (best == null)
				throw new MissingMethodException(type.FullName, methodName + (hasCriteria && criteria != null ? "(" + criteria.GetType().Name + ")" : "()"));
			return best;
		}
	}
}
