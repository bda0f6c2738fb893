using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Entities;
using QLTB.Services;

namespace QLTB.Web.Data
{
	/// <summary>
	/// A data source control over a service of the service layer: its one view selects the entities
	/// with the select method of the XxxDataSource, the <see cref="WhereClause"/>, <see cref="OrderBy"/>
	/// and <see cref="Parameters"/> of the markup, a page at a time for a control that pages.
	/// </summary>
	[ParseChildren(true), PersistChildren(false)]
	public abstract class ProviderDataSource<TEntity, TKey> : DataSourceControl
		where TEntity : EntityBase, IEntityId<TKey>, new()
		where TKey : IEntityKey, new()
	{
		/// <summary>The name of the one view.</summary>
		protected const string DefaultViewName = "DefaultView";

		private readonly ServiceBase<TEntity, TKey> provider;
		private BaseDataSourceView<TEntity, TKey> view;
		private ParameterCollection parameters;
		private readonly ProviderDataSourceDeepLoadList deepLoadProperties = new ProviderDataSourceDeepLoadList();

		/// <summary>
		/// A data source selecting through the service.
		/// </summary>
		protected ProviderDataSource(ServiceBase<TEntity, TKey> provider)
		{
			this.provider = provider;
		}

		/// <summary>The service the view calls.</summary>
		public ServiceBase<TEntity, TKey> Provider
		{
			get { return provider; }
		}

		/// <summary>The where clause of GetPaged and of Find without filter parameters (without WHERE), e.g. "TrangThai = 1".</summary>
		public string WhereClause
		{
			get { return (string)ViewState["WhereClause"] ?? String.Empty; }
			set { ViewState["WhereClause"] = value; }
		}

		/// <summary>The order of GetPaged and of Find with filter parameters, e.g. "ViTri DESC"; the key's when empty.</summary>
		public string OrderBy
		{
			get { return (string)ViewState["OrderBy"] ?? String.Empty; }
			set { ViewState["OrderBy"] = value; }
		}

		/// <summary>
		/// Whether the selected entities are deep loaded: one entity selected by its key with all its
		/// relations, a list with the relations of <see cref="DeepLoadProperties"/>.
		/// </summary>
		public bool EnableDeepLoad
		{
			get { return ViewState["EnableDeepLoad"] != null && (bool)ViewState["EnableDeepLoad"]; }
			set { ViewState["EnableDeepLoad"] = value; }
		}

		/// <summary>The relations a deep load takes (the XxxProperty items), and how.</summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ProviderDataSourceDeepLoadList DeepLoadProperties
		{
			get { return deepLoadProperties; }
		}

		/// <summary>
		/// The select parameters: the values the select methods read by name (MaPhong, MaThietBi, …, a
		/// key's columns), and <see cref="QLTB.Web.SqlParameter"/>s whose filters narrow the selection.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ParameterCollection Parameters
		{
			get
			{
				if (parameters == null)
				{
					parameters = new ParameterCollection();
					parameters.ParametersChanged += delegate { View.RaiseChanged(); };
				}
				return parameters;
			}
		}

		/// <summary>The view of the data source.</summary>
		protected BaseDataSourceView<TEntity, TKey> View
		{
			get
			{
				if (view == null)
					view = GetNewDataSourceView();
				return view;
			}
		}

		/// <summary>Creates the XxxDataSourceView of the data source.</summary>
		protected abstract BaseDataSourceView<TEntity, TKey> GetNewDataSourceView();

		/// <summary>The key of one selection: the select method and the page window.</summary>
		protected abstract string CacheHashKey(int startIndex, int pageSize);

		/// <summary>The one view, whatever the name.</summary>
		protected override DataSourceView GetView(string viewName)
		{
			return View;
		}

		/// <summary>The name of the one view.</summary>
		protected override ICollection GetViewNames()
		{
			return new string[] { DefaultViewName };
		}

		/// <summary>
		/// Evaluates the parameters again once the page has loaded the posted values, so that a bound
		/// control selects anew when they change.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			Page.LoadComplete += delegate { Parameters.UpdateValues(Context, this); };
		}
	}

	/// <summary>
	/// The selection of a <see cref="ProviderDataSource{TEntity,TKey}"/>: the page window asked by the
	/// bound control, and the where clause, order and filter parameters from the data source and its
	/// parameters.
	/// </summary>
	public abstract class BaseDataSourceView<TEntity, TKey> : DataSourceView
		where TEntity : EntityBase, IEntityId<TKey>, new()
		where TKey : IEntityKey, new()
	{
		private readonly ProviderDataSource<TEntity, TKey> owner;
		private bool evaluating;

		/// <summary>
		/// A view of the data source.
		/// </summary>
		protected BaseDataSourceView(ProviderDataSource<TEntity, TKey> owner, string viewName) : base(owner, viewName)
		{
			this.owner = owner;
		}

		/// <summary>The data source.</summary>
		protected ProviderDataSource<TEntity, TKey> Owner
		{
			get { return owner; }
		}

		/// <summary>The where clause: the data source's, with the text of each string-mode SqlParameter joined by AND.</summary>
		protected string WhereClause { get; private set; }

		/// <summary>The data source's order.</summary>
		protected string OrderBy { get; private set; }

		/// <summary>The filter parameters of a SqlParameter in parameterized mode, or null.</summary>
		protected IFilterParameterCollection FilterParameters { get; private set; }

		/// <summary>The first row asked for.</summary>
		protected int StartIndex { get; private set; }

		/// <summary>The rows asked for; all (Int32.MaxValue) when the bound control does not page.</summary>
		protected int PageSize { get; private set; }

		/// <summary>The page asked for (0-based), as GetPaged takes it.</summary>
		protected int PageIndex
		{
			get { return StartIndex / PageSize; }
		}

		/// <summary>The output parameter of a custom select method that holds the total; there is none.</summary>
		protected string CustomMethodRecordCountParamName { get; }

		/// <summary>The view pages.</summary>
		public override bool CanPage
		{
			get { return true; }
		}

		/// <summary>The view gives the total row count.</summary>
		public override bool CanRetrieveTotalRowCount
		{
			get { return true; }
		}

		/// <summary>The values of the data source's parameters by name.</summary>
		protected IDictionary GetParameterValues()
		{
			// a SqlParameter's filter collection is a new object at each evaluation: that is no change
			evaluating = true;
			try
			{
				return Owner.Parameters.GetValues(HttpContext.Current, Owner);
			}
			finally
			{
				evaluating = false;
			}
		}

		/// <summary>Tells the bound controls that the parameters changed.</summary>
		internal void RaiseChanged()
		{
			if (!evaluating)
				OnDataSourceViewChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Selects the rows of the window asked for, and gives the bound control their total.
		/// </summary>
		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			arguments.RaiseUnsupportedCapabilitiesError(this);
			StartIndex = arguments.StartRowIndex;
			PageSize = arguments.MaximumRows > 0 ? arguments.MaximumRows : Int32.MaxValue;
			IDictionary values = GetParameterValues();
			WhereClause = Owner.WhereClause;
			OrderBy = Owner.OrderBy;
			FilterParameters = null;
			foreach (Parameter parameter in Owner.Parameters)
			{
				if (!(parameter is SqlParameter))
					continue;
				object value = values[parameter.Name];
				if (value is IFilterParameterCollection)
					FilterParameters = (IFilterParameterCollection)value;
				else if (!String.IsNullOrEmpty(value as string))
					WhereClause = WhereClause.Length > 0 ? WhereClause + " AND " + value : (string)value;
			}
			int count;
			IEnumerable rows = SelectEntities(values, out count);
			if (arguments.RetrieveTotalRowCount)
				arguments.TotalRowCount = count;
			return rows;
		}

		/// <summary>Selects the entities with the parameter values; count is their total.</summary>
		protected abstract IEnumerable SelectEntities(IDictionary values, out int count);

		/// <summary>Deep loads the entity selected by its key.</summary>
		internal abstract void DeepLoad();

		/// <summary>Deep loads the selected list with the relations given.</summary>
		internal abstract void DeepLoad(TList<TEntity> entityList, ProviderDataSourceDeepLoadList properties);
	}

	/// <summary>
	/// The view of a <see cref="ProviderDataSource{TEntity,TKey}"/> over its service: the XxxDataSourceView
	/// runs the select method; a select method by key sets <see cref="EntityId"/>, whose entity is
	/// the current one.
	/// </summary>
	public abstract class ProviderDataSourceView<TEntity, TKey> : BaseDataSourceView<TEntity, TKey>
		where TEntity : EntityBase, IEntityId<TKey>, new()
		where TKey : IEntityKey, new()
	{
		private IList<TEntity> selected;

		/// <summary>
		/// A view of the data source.
		/// </summary>
		protected ProviderDataSourceView(ProviderDataSource<TEntity, TKey> owner, string viewName) : base(owner, viewName)
		{
		}

		/// <summary>The data source's service.</summary>
		protected ServiceBase<TEntity, TKey> Provider
		{
			get { return Owner.Provider; }
		}

		/// <summary>The key a select method by key (one entity) selects with; null for a list.</summary>
		protected TKey EntityId { get; set; }

		/// <summary>Whether the current entity is deep loaded.</summary>
		protected bool IsDeepLoaded { get; set; }

		/// <summary>Whether a deep load takes the relations of the relations in turn.</summary>
		protected bool EnableRecursiveDeepLoad
		{
			get { return Owner.DeepLoadProperties.Recursive; }
		}

		/// <summary>Runs the select method, then the deep load the data source asks for.</summary>
		protected override IEnumerable SelectEntities(IDictionary values, out int count)
		{
			EntityId = default(TKey);
			IsDeepLoaded = false;
			GetSelectParameters(values);
			selected = GetSelectData(out count);
			if (Owner.EnableDeepLoad && selected != null)
			{
				if (EntityId != null)
					DeepLoad();
				else
					DeepLoad((TList<TEntity>)selected, Owner.DeepLoadProperties);
			}
			return selected;
		}

		/// <summary>Sets <see cref="EntityId"/> for a select method by key.</summary>
		protected abstract void GetSelectParameters(IDictionary values);

		/// <summary>Runs the select method; count is the total.</summary>
		protected abstract IList<TEntity> GetSelectData(out int count);

		/// <summary>The key whose columns the values name.</summary>
		protected TKey GetEntityKey(IDictionary values)
		{
			TKey key = new TKey();
			key.Load(CollectionsUtil.CreateCaseInsensitiveHashtable(values));
			return key;
		}

		/// <summary>The entity a select method by key selected, or null.</summary>
		protected TEntity GetCurrentEntity()
		{
			return EntityId != null && selected != null && selected.Count > 0 ? selected[0] : null;
		}

		/// <summary>The transaction the page has open for the services, or null.</summary>
		protected TransactionManager GetTransactionManager()
		{
			return ConnectionScope.ValidateOrCreateTransaction(false);
		}
	}

	/// <summary>
	/// The relations a deep load of a selected list takes: the XxxProperty items name them (all when
	/// none); <see cref="Method"/> loads only them or all but them, <see cref="Recursive"/> their
	/// relations in turn.
	/// </summary>
	public class ProviderDataSourceDeepLoadList : List<IChildEntityProperty>
	{
		/// <summary>Only the relations named, or all but them.</summary>
		public DeepLoadType Method { get; set; }

		/// <summary>Whether the relations of the relations are loaded in turn.</summary>
		public bool Recursive { get; set; }

		/// <summary>The types of the relations named.</summary>
		public Type[] GetTypes()
		{
			return ConvertAll(property => ChildEntityTypeAttribute.GetType(property.ChildEntityType)).ToArray();
		}
	}
}
