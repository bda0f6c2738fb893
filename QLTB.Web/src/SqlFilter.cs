using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

using QLTB.Data;
using QLTB.Web.UI;

namespace QLTB.Web
{
	/// <summary>
	/// A filter of a <see cref="SqlParameter"/>'s Filters: the first filter of the list builds the
	/// condition of the whole list.
	/// </summary>
	public interface ISqlFilter
	{
		/// <summary>The condition of the filters as a where clause with parameters, for Find.</summary>
		IFilterParameterCollection GetSqlFilterParameters(Control control, IList filters, bool isCallback);

		/// <summary>The condition of the filters as where-clause text.</summary>
		string GetSqlFilterString(Control control, IList filters, bool isCallback);
	}

	/// <summary>
	/// The condition Column = value, the value being that of the page control named by
	/// <see cref="ControlID"/> (a text box's text, a list's selected value); an empty value adds no
	/// condition. The filters of one list are joined with AND. The values are read the same way in a
	/// callback.
	/// </summary>
	public class SqlFilter<EntityColumn> : ISqlFilter
	{
		/// <summary>The column compared.</summary>
		public EntityColumn Column { get; set; }

		/// <summary>The ID of the page control that holds the value.</summary>
		public string ControlID { get; set; }

		/// <summary>The condition of the filters as a where clause with parameters, for Find.</summary>
		public IFilterParameterCollection GetSqlFilterParameters(Control control, IList filters, bool isCallback)
		{
			return Build(new ParameterizedSqlFilterBuilder<EntityColumn>(), control, filters);
		}

		/// <summary>The condition of the filters as where-clause text.</summary>
		public string GetSqlFilterString(Control control, IList filters, bool isCallback)
		{
			return Build(new SqlFilterBuilder<EntityColumn>(), control, filters).ToString();
		}

		private static B Build<B>(B builder, Control control, IList filters) where B : SqlFilterBuilder<EntityColumn>
		{
			foreach (SqlFilter<EntityColumn> filter in filters)
			{
				IList<Control> controls = FormUtilBase.GetControls(control.Page, filter.ControlID);
				ITextControl text = controls.Count > 0 ? controls[0] as ITextControl : null;
				if (text != null && text.Text.Length > 0)
					builder.AppendEquals(filter.Column, text.Text);
			}
			return builder;
		}
	}

	/// <summary>
	/// Builds where clauses (for a data source's WhereClause) over the columns of a XxxColumn enum:
	/// the data layer's <see cref="SqlFilterBuilder{EntityColumn}"/>.
	/// </summary>
	public class SqlExpressionBuilder<EntityColumn> : SqlFilterBuilder<EntityColumn>
	{
	}
}
