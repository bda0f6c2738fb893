using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using QLTB.Data;
using QLTB.Web.UI;

using System.ComponentModel;
using QLTB.Entities;


namespace QLTB.Web
{
	/// <summary>
	/// Provides a value component for the "parameters" ObjectDataSource collection.
	/// </summary>
	[CLSCompliant(true)]
    public class CustomParameter : Parameter
	{
		/// <summary>
		/// These two fields are marked NonSerialized, so a serialized copy has no type name and
		/// must resolve the type again.
		/// </summary>
		[NonSerialized]
		private string _valueTypeName = null;
		[NonSerialized]
		private Type _valueType = null;
		
		/// <summary>
		/// Defaults to an empty string, so Value returns "" and Evaluate returns an empty string
		/// when no value is set.
		/// </summary>
		private object _value = (System.String) string.Empty;
		
		#region Constructors

		public CustomParameter(): base()
		{ }

		/// <summary>
		/// The copy constructor copies the value through the string property, so a non-string
		/// original value becomes its text form.
		/// </summary>
		public CustomParameter( CustomParameter original): base (original)
		{	
		if (original != null)
			{
				Value = original.Value;
			}
		}

		public CustomParameter( string name ): base(name)
		{ }

		public CustomParameter( string name, string value ): base(name)
		{
			Value = value;
		}

		public CustomParameter(string name, object value): base(name)
		{
			_value = value;
		}

		public CustomParameter(string name, System.TypeCode type, string value): base (name, type)
		{
			Value = value;
		}
		#endregion // end Constructors
		
		public string Value
        {
            get {
			// A null value is formatted as an empty string, so this getter never returns null.
			return string.Format("{0}",_value);
			}
            set {
			_value = value;
			}
		}

		[Browsable(false)]
        public object ObjectValue
        {
            get {
			return _value;
			}
            set {
			_value = value;
			}
		}

		public string ValueTypeName
        {
            get {
			return _valueTypeName;
			}
            set {
			_valueTypeName = value;
			}
		}

		/// <summary>
        /// Get the System.Type object of the parameter's value.
        /// </summary>
		[Browsable(false)]
        public Type ValueType
        {
            get {
			if (_valueType == null) 
				{
					// The resolved type is cached after the first lookup, so later changes to
					// ValueTypeName have no effect once a type has been found.
					_valueType = EntityUtil.GetType(ValueTypeName);
				}
			return _valueType;
			}
            set {
			_valueType = value;
			}
		}
		
		protected override object Evaluate(HttpContext context, Control control)
		{
			object nameVal = this._value;
			
			// override default Value type if developer explicitly states
			if ( this.ValueType != null )
			{
				// By default the parameter raw string should be an acceptable sql argument,
				// thus cast to the appropriate type.
				nameVal = EntityUtil.ChangeType(nameVal, this.ValueType);
			}
			
			return nameVal;
		} // End Evaluate
	
	} // End class
}
