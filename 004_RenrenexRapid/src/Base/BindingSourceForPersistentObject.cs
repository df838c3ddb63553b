/*
 * A BindingSource that, on disposal, empties its underlying list through a ClearItems method found
 * by reflection and detaches DataSource before the base disposal runs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
    public class BindingSourceForPersistentObject : BindingSource
    {
        public BindingSourceForPersistentObject()
        {
        }

        public BindingSourceForPersistentObject(System.ComponentModel.IContainer component) : base(component) { }

        public BindingSourceForPersistentObject(object dataSource, string dataMember) : base(dataSource, dataMember) { }

        /// <summary>
        /// Any exception from clearing or detaching is swallowed, so base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                object data = List;

                if (data != null)
                {
                    // Public and non-public methods are both searched, so a protected ClearItems
                    // such as Collection<T>'s, inherited by BindingList<T>, is found.
                    MethodInfo clearMethod = data.GetType().GetMethod("ClearItems", BindingFlags.Public | BindingFlags.NonPublic |
                                                BindingFlags.Instance);
                    if (clearMethod != null)
                    {
                        clearMethod.Invoke(data, null);
                    }
                }
                DataSource = null;
            }
            catch
            {    
            }

            base.Dispose(disposing);
        }
    }
}
