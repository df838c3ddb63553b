/*
 * Holds one imported language resource row as plain mutable fields: a resource key, a default
 * value, a custom value, a type and a language id. The generated base class exposes each field
 * through a virtual property and calls the virtual SetDefaultValues from its constructor, so a
 * subclass can seed fields before any caller assigns them. ImpExpImportDataLanguageResource
 * derives from it and adds nothing of its own yet.
 */
using System;

using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A component-based class which inherits
	/// from a generated class.
	/// </summary>
	/// <remarks>
	/// If you add code to any of the pregenerated code, must
    /// delete IT/Renrenex/temp/__gen.update before running
    /// the generator again, or else your changes will be 
    /// overwritten
	/// </remarks>
    public class GenImpExpImportDataLanguageResource : IImpExpImportData
    {
        protected int _Type;
        protected int _LanguageId;
        /// <summary>
        /// The three string fields start as empty strings, so a freshly built row never returns
        /// null from these properties unless a caller assigns null.
        /// </summary>
        protected string _ResourceKey = string.Empty;
        protected string _DefaultValue = string.Empty;
        protected string _CustomValue = string.Empty;
        
            
        /// <summary>
        /// SetDefaultValues is a virtual call made from the constructor, so an override runs before
        /// the derived class's constructor body and must not rely on anything that body sets up.
        /// </summary>
        public GenImpExpImportDataLanguageResource()
        {
            SetDefaultValues();
        }
        
        
        public virtual string ResourceKey
        {
            get
            {
                return _ResourceKey;
            }
            set
            {
                _ResourceKey = value;
            }
            
           
        }
        
        
        public virtual string DefaultValue
        {
            get
            {
                return _DefaultValue;
            }
            set
            {
                _DefaultValue = value;
            }
            
           
        }
        
        
        public virtual string CustomValue
        {
            get
            {
                return _CustomValue;
            }
            set
            {
                _CustomValue = value;
            }
            
           
        }
        
        
        public virtual int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
            
           
        }
        
        
        public virtual int LanguageId
        {
            get
            {
                return _LanguageId;
            }
            set
            {
                _LanguageId = value;
            }
            
           
        }

        /// <summary>
        /// Empty hook here; overrides may call it through base without effect and then seed their
        /// own fields.
        /// </summary>
        protected virtual void SetDefaultValues() { }
    }

    /// <summary>
	/// A component-based class which inherits
	/// from a generated class.
	/// </summary>
	/// <remarks>
	/// If you add code to any of the pregenerated code, must
    /// delete IT/Renrenex/temp/__gen.update before running
    /// the generator again, or else your changes will be 
    /// overwritten
	/// </remarks>
	public class ImpExpImportDataLanguageResource : GenImpExpImportDataLanguageResource
	{
        public ImpExpImportDataLanguageResource()
        {
        }


	}
}
