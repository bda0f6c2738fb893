using System.ComponentModel;
using System.ComponentModel.Design;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.Data
{
	/// <summary>
	/// A data source control of <see cref="CauHinhMail"/> entities through the <see cref="CauHinhMailService"/>.
	/// </summary>
	[Designer(typeof(CauHinhMailDataSourceDesigner))]
	public class CauHinhMailDataSource : ProviderDataSource<CauHinhMail, CauHinhMailKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CauHinhMailDataSource"/> class.
		/// </summary>
		public CauHinhMailDataSource() : base(new CauHinhMailService())
		{
		}

		/// <summary>The select method; GetAll when none is set.</summary>
		public CauHinhMailSelectMethod SelectMethod
		{
			get
			{
				object method = ViewState["SelectMethod"];
				return method == null ? CauHinhMailSelectMethod.GetAll : (CauHinhMailSelectMethod)method;
			}
			set { ViewState["SelectMethod"] = value; }
		}

		/// <summary>Creates the <see cref="CauHinhMailDataSourceView"/>.</summary>
		protected override BaseDataSourceView<CauHinhMail, CauHinhMailKey> GetNewDataSourceView()
		{
			return new CauHinhMailDataSourceView(this, DefaultViewName);
		}

		/// <summary>The select method and the page window, e.g. "GetAll:0:10".</summary>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}

	/// <summary>
	/// Provides design-time support for the <see cref="CauHinhMailDataSource"/> control.
	/// </summary>
	public class CauHinhMailDataSourceDesigner : ProviderDataSourceDesigner<CauHinhMail, CauHinhMailKey>
	{
		/// <summary>The select method of the control.</summary>
		public CauHinhMailSelectMethod SelectMethod
		{
			get { return ((CauHinhMailDataSource)DataSource).SelectMethod; }
			set { SetPropertyValue("SelectMethod", value); }
		}

		/// <summary>The smart tag: the select method, then the base lists.</summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.Add(new CauHinhMailDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
}
