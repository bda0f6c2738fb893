using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.Design;

using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.Data
{
	/// <summary>
	/// The view of a <see cref="ChiTietHoatDongSuaChuaDataSource"/>: runs its select method on the
	/// <see cref="ChiTietHoatDongSuaChuaService"/>.
	/// </summary>
	public class ChiTietHoatDongSuaChuaDataSourceView : ProviderDataSourceView<ChiTietHoatDongSuaChua, ChiTietHoatDongSuaChuaKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaDataSourceView"/> class.
		/// </summary>
		public ChiTietHoatDongSuaChuaDataSourceView(ChiTietHoatDongSuaChuaDataSource owner, string viewName) : base(owner, viewName)
		{
		}

		/// <summary>The select method of the data source.</summary>
		internal ChiTietHoatDongSuaChuaSelectMethod SelectMethod
		{
			get { return ((ChiTietHoatDongSuaChuaDataSource)Owner).SelectMethod; }
		}

		/// <summary>The data source's service.</summary>
		internal ChiTietHoatDongSuaChuaService ChiTietHoatDongSuaChuaProvider
		{
			get { return Provider as ChiTietHoatDongSuaChuaService; }
		}

		/// <summary>Runs the select method; count is the total (the rows returned when none is given).</summary>
		protected override IList<ChiTietHoatDongSuaChua> GetSelectData(out int count)
		{
			IList<ChiTietHoatDongSuaChua> results = null;
			count = 0;
			switch (SelectMethod)
			{
				case ChiTietHoatDongSuaChuaSelectMethod.Get:
					ChiTietHoatDongSuaChuaKey key = new ChiTietHoatDongSuaChuaKey();
					key.Load(CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues()));
					ChiTietHoatDongSuaChua entity = ChiTietHoatDongSuaChuaProvider.Get(key);
					results = new TList<ChiTietHoatDongSuaChua>();
					if (entity != null)
						results.Add(entity);
					break;
				case ChiTietHoatDongSuaChuaSelectMethod.GetAll:
					results = ChiTietHoatDongSuaChuaProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case ChiTietHoatDongSuaChuaSelectMethod.GetPaged:
					results = ChiTietHoatDongSuaChuaProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case ChiTietHoatDongSuaChuaSelectMethod.Find:
					if (FilterParameters != null)
						results = ChiTietHoatDongSuaChuaProvider.Find(FilterParameters, OrderBy, StartIndex, PageSize, out count);
					else
						results = ChiTietHoatDongSuaChuaProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
			}
			if (results != null && count < 1)
				count = results.Count;
			return results;
		}

		/// <summary>Sets the key of the entity that Get selects.</summary>
		protected override void GetSelectParameters(IDictionary values)
		{
			if (SelectMethod == ChiTietHoatDongSuaChuaSelectMethod.Get)
				EntityId = GetEntityKey(values);
		}

		/// <summary>Deep loads the entity Get selected.</summary>
		internal override void DeepLoad()
		{
			ChiTietHoatDongSuaChua entity = GetCurrentEntity();
			if (!IsDeepLoaded && entity != null)
			{
				GetTransactionManager();
				ChiTietHoatDongSuaChuaProvider.DeepLoad(entity, EnableRecursiveDeepLoad);
				IsDeepLoaded = true;
			}
		}

		/// <summary>Deep loads the selected list with the relations given.</summary>
		internal override void DeepLoad(TList<ChiTietHoatDongSuaChua> entityList, ProviderDataSourceDeepLoadList properties)
		{
			GetTransactionManager();
			ChiTietHoatDongSuaChuaProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
	}

	/// <summary>
	/// Provides design-time support for the <see cref="ChiTietHoatDongSuaChuaDataSource"/> control.
	/// </summary>
	public class ChiTietHoatDongSuaChuaDataSourceDesigner : ProviderDataSourceDesigner<ChiTietHoatDongSuaChua, ChiTietHoatDongSuaChuaKey>
	{
		/// <summary>The select method of the control.</summary>
		public ChiTietHoatDongSuaChuaSelectMethod SelectMethod
		{
			get { return ((ChiTietHoatDongSuaChuaDataSource)DataSource).SelectMethod; }
			set { SetPropertyValue("SelectMethod", value); }
		}

		/// <summary>The smart tag: the select method, then the base lists.</summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				actionLists.Add(new ChiTietHoatDongSuaChuaDataSourceActionList(this));
				actionLists.AddRange(base.ActionLists);
				return actionLists;
			}
		}
	}
}
