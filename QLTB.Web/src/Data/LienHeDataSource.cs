using System.ComponentModel;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.Data
{
	/// <summary>
	/// A data source control of <see cref="LienHe"/> entities through the <see cref="LienHeService"/>;
	/// its view and designer are in LienHeDataSource.generated.cs.
	/// </summary>
	[Designer(typeof(LienHeDataSourceDesigner))]
	public class LienHeDataSource : ProviderDataSource<LienHe, LienHeKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LienHeDataSource"/> class.
		/// </summary>
		public LienHeDataSource() : base(new LienHeService())
		{
		}

		/// <summary>The select method; GetAll when none is set.</summary>
		public LienHeSelectMethod SelectMethod
		{
			get
			{
				object method = ViewState["SelectMethod"];
				return method == null ? LienHeSelectMethod.GetAll : (LienHeSelectMethod)method;
			}
			set { ViewState["SelectMethod"] = value; }
		}

		/// <summary>Creates the <see cref="LienHeDataSourceView"/>.</summary>
		protected override BaseDataSourceView<LienHe, LienHeKey> GetNewDataSourceView()
		{
			return new LienHeDataSourceView(this, DefaultViewName);
		}

		/// <summary>The select method and the page window, e.g. "GetByMaCanBo:0:10".</summary>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
}
