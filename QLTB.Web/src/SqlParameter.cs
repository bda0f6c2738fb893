using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using QLTB.Data;
using QLTB.Web.UI;

namespace QLTB.Web
{
	/// <summary>
	/// Optimizes a stored procedure's execution plan by hard-coding SQL SELECT strings and optionally
    /// provide paremeterized filter placeholders.
	/// </summary>
	[CLSCompliant(true)]
    [ParseChildren(true), PersistChildren(false)]
    public class SqlParameter : Parameter
	{
		/// <summary>
		/// Created only when Filters is first read; Evaluate checks the field, so an unread list
		/// means no filters.
		/// </summary>
		IList filters;
		string callbackControlID;
        // We set this to true to support optimized SELECT executions (no IIF or CASE is used in the WHERE clause).
        // When setting to true be sure to accommodate the System.Object clrType
        // returned from the evaluate method.
		bool useParameterizedFilters = true;

		/// <summary>
		/// Creates a new instance of the SqlParameter class.
		/// </summary>
		public SqlParameter() {}

		/// <summary>
		/// Specifies whether the parameter's evaluate method returns a NameValueCollection of parameterized
        /// parameter/value pairs; for use with optimal, pre-compiled DataSource SELECT method executions.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public IList Filters 
		{
			get 
			{
				if ( filters == null )
				{
					filters = new ArrayList();
				}
				return filters;
			}
		}

		public string CallbackControlID 
		{
            get { return callbackControlID; }
            set { callbackControlID = value;  }
		}

        /// <summary>
		/// Specifies whether the parameter's evaluate method returns a NameValueCollection of parameterized
        /// parameter/value pairs; for use with optimal, pre-compiled DataSource SELECT method executions.
		/// </summary>
		public bool UseParameterizedFilters 
		{
            get { return useParameterizedFilters; }
            set { useParameterizedFilters = value;  }
		}

		protected override object Evaluate(HttpContext context, Control control)
		{
            object value = null;
			bool isCallback = false;
			// Instead of returning a EmptyConditionalFilter object which causes the ExecuteNonQuery(what, new ConditionalFilter())
            // error, we don't set the value of object.
            if ( UseParameterizedFilters == false )
            {
                // In string mode an empty string is the default result, so a parameter with no
                // filters produces an empty filter instead of null.
                value = String.Empty;
            }
			
			// if a CallbackControlID is defined, try to acquire a reference to the control
			if ( !String.IsNullOrEmpty( CallbackControlID ) )
			{
                // Only the first matching control is used to decide whether the request is a
                // callback.
                IList<Control> listCallbackControl = FormUtilBase.GetControls(control.Page, CallbackControlID);
                if ( listCallbackControl != null && listCallbackControl.Count > 0 )
                {
    				// When the DataSource is being invoked during a Ajax style 
    				// invocation
    				try
    				{
    					// If the control has no IsCallback property or the value is not a bool,
    					// the error is only written to debug output and isCallback stays false.
    					isCallback = (bool) EntityUtil.GetPropertyValue(listCallbackControl[0], "IsCallback");
    				}
    				catch ( Exception ex ) { 
						// The control might not exist.
						System.Diagnostics.Debug.WriteLine(ex.Message);
					}
                }
			}
			
			// If any filters are defined, the first one evaluates the whole list.
			if (filters != null && filters.Count > 0 )
			{	
				if (UseParameterizedFilters)
				{
					// The first filter builds the result for the whole list, so it must implement
					// ISqlFilter; otherwise the cast returns null and this call throws.
					value = (filters[0] as ISqlFilter).GetSqlFilterParameters( control, filters, isCallback );
				}
				else
				{
					// Return a string that could be used in a statement's SQL expression.
					value = (filters[0] as ISqlFilter).GetSqlFilterString( control, filters, isCallback );
				}
				
			}
			// In parameterized mode with no filters this returns null.
			return value;
		}
	} // End class
}
