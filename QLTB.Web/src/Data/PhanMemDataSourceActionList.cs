using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Services;
using System.Data.SqlClient; 

namespace QLTB.Web.Data
{
	/// <summary>
	/// Smart-tag action list for the designer. SelectMethod is not stored here but forwarded to the
	/// designer, so the panel always shows and edits the designer's current value.
	/// </summary>
	internal class PhanMemDataSourceActionList : DesignerActionList
	{
		private PhanMemDataSourceDesigner _designer;

		public PhanMemDataSourceActionList(PhanMemDataSourceDesigner designer) : base(designer.Component)
		{
			_designer = designer;
		} 

		public PhanMemSelectMethod SelectMethod 
		{ 
			get {return _designer.SelectMethod;}
			set {_designer.SelectMethod = value;}
		} 
			
		public override DesignerActionItemCollection GetSortedActionItems()
		{
			return new DesignerActionItemCollection {
			new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods")};
		}
	}
}
