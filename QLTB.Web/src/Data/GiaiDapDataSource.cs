using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.Web.UI;
using QLTB.Entities;
using QLTB.Data;
using QLTB.Services;
using QLTB.Data.Bases;
using QLTB.Web;

namespace QLTB.Web.Data
{
	/// <summary>
	/// Represents the Business Logic Layer object for the GiaiDap object.
	/// </summary>
	[DesignerAttribute(typeof(GiaiDapDataSourceDesigner))]
	public class GiaiDapDataSource : ProviderDataSource<GiaiDap, GiaiDapKey>
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapDataSource"/> class.
		/// </summary>
		public GiaiDapDataSource() : base(new GiaiDapService())
		{}
		
		/// <summary>
		/// Gets the provider data source view.
		/// </summary>
		/// <value>The provider data source view.</value>
		protected GiaiDapDataSourceView GiaiDapView
		{
			get {return View as GiaiDapDataSourceView;}
		}


		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		/// <value>The select method.</value>
		public GiaiDapSelectMethod SelectMethod
		{
			get 
			{
				// With nothing saved in view state, the control falls back to GetAll; unlike
				// BangDiemDataSource, this property has no DefaultValue attribute.
				GiaiDapSelectMethod selectMethod = GiaiDapSelectMethod.GetAll;
				Object o = ViewState["SelectMethod"];
				if ( o != null)
					selectMethod = (GiaiDapSelectMethod) o; 

				return selectMethod;
			}
			set
			{
				ViewState["SelectMethod"] = value;		
			}
		}

		/// <summary>
		/// Creates the instance of <see cref="QLTB.Web.Data.GiaiDapDataSourceView"/> class using the default view name.
		/// </summary>
		/// <returns>Returns a new GiaiDapDataSourceView object.</returns>
		protected override BaseDataSourceView<GiaiDap, GiaiDapKey> GetNewDataSourceView()
		{
			return new GiaiDapDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Returns the data hash key.
		/// </summary>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key holds only the select method and the paging window, so different MaLienHe or
			// MaCanBo values that share the same page window map to the same key.
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
	
	/// <summary>
	/// Represents the DataSource view object to work with GiaiDap objects.
	/// </summary>
	public class GiaiDapDataSourceView : ProviderDataSourceView<GiaiDap, GiaiDapKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">The DataSource owner for the view.</param>
		/// <param name="viewName">The name of the view.</param>
		public GiaiDapDataSourceView(GiaiDapDataSource owner, string viewName): base(owner, viewName)
		{	}
		
		/// <summary>
		/// Gets a reference to the <see cref="QLTB.Web.Data.GiaiDapDataSource"/> object.
		/// </summary>
		internal GiaiDapDataSource GiaiDapOwner
		{
			get { return Owner as GiaiDapDataSource; }
		}
		
		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		internal GiaiDapSelectMethod SelectMethod
		{
			get	{ return GiaiDapOwner.SelectMethod;  }
			set { GiaiDapOwner.SelectMethod = value; }
		}

		/// <summary>
		/// Gets a strongly typed reference to the underlying provider associated with this DataSource.
		/// </summary>
		internal GiaiDapService GiaiDapProvider
		{
			get { return Provider as GiaiDapService; }
		}

		/// <summary>
		/// Executes the select command and returns a collection of <see cref="GiaiDap"/> objects.
		/// </summary>
		/// <param name="count">The total number of records available from the underlying provider.</param>
		/// <returns>A collection of <see cref="GiaiDap"/> instances.</returns>
		protected override IList<GiaiDap> GetSelectData(out int count)
		{
			// Lookups ignore case, so a page parameter named "malienhe" still matches the
			// "MaLienHe" key read below.
			Hashtable values = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			Hashtable customOutput = CollectionsUtil.CreateCaseInsensitiveHashtable();

			IList<GiaiDap> tmpEntityList = null;
			count = 0;

			// retrieve the total count.
			switch (SelectMethod)
			{
				case GiaiDapSelectMethod.Get:
					GiaiDapKey entityKey  = new GiaiDapKey();
					entityKey.Load(values);
					GiaiDap tmpEntity = GiaiDapProvider.Get(entityKey);
					tmpEntityList = new TList<GiaiDap>();
					if (tmpEntity != null) tmpEntityList.Add(tmpEntity);
					
					count = tmpEntityList.Count;
					break;
				case GiaiDapSelectMethod.GetAll:
                    tmpEntityList = GiaiDapProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case GiaiDapSelectMethod.GetPaged:
					tmpEntityList = GiaiDapProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case GiaiDapSelectMethod.Find:
					if (FilterParameters != null)
						tmpEntityList = GiaiDapProvider.Find(FilterParameters, this.OrderBy, StartIndex, PageSize, out count);
					else
						tmpEntityList = GiaiDapProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case GiaiDapSelectMethod.GetByMaLienHe:
                    // A missing MaLienHe becomes 0 and the lookup still runs; the method returns a
                    // single reply, so the count will be 0 or 1.
                    System.Int32 _maLienHe = (values["MaLienHe"] != null) ? (System.Int32) EntityUtil.ChangeType(values["MaLienHe"], typeof(System.Int32)) : (int)0;
					tmpEntity  = GiaiDapProvider.GetByMaLienHe(_maLienHe);
					tmpEntityList = new TList<GiaiDap>();
					if ( tmpEntity != null ) tmpEntityList.Add(tmpEntity);
					
					count = tmpEntityList.Count;
					break;
				case GiaiDapSelectMethod.GetByMaCanBo:
                    // Unlike the other lookups, a missing MaCanBo is not given a fallback, so the
                    // service receives whatever ChangeType returns for null.
                    System.String _maCanBo = (String) EntityUtil.ChangeType(values["MaCanBo"], typeof(System.String));
                    tmpEntityList = GiaiDapProvider.GetByMaCanBo(_maCanBo, StartIndex, PageSize, out count);
					break;
				default:
					break;
			}

			// A count below 1 is taken to mean the provider reported no total, so the number of
			// rows returned is used instead.
			if (tmpEntityList != null && count < 1)
			{
				count = tmpEntityList.Count;
				
				if (!string.IsNullOrEmpty(CustomMethodRecordCountParamName))
				{
					object _tmpTotalCount = EntityUtil.ChangeType(customOutput[CustomMethodRecordCountParamName], typeof(System.Int32));
					
					if (_tmpTotalCount != null)
					{
						count = (int)_tmpTotalCount;
					}
				}
			}
		
			return tmpEntityList;
		}

		/// <summary>
		/// Sets the entity key from the select parameter values.
		/// </summary>
		/// <param name="values">A <see cref="IDictionary"/> object passed to the method that represents an ordered list of named values from the associated data control's Parameters collection.</param>
		protected override void GetSelectParameters(IDictionary values)
		{
			// For direct table-map based select methods, get the keys from the parameter values.
			switch (SelectMethod)
			{
				case GiaiDapSelectMethod.Get:
				case GiaiDapSelectMethod.GetByMaLienHe:
					// GetByMaLienHe is handled as a key-based select here, so it sets EntityId
					// just as Get does.
					this.EntityId = GetEntityKey(values);
					break;
			}
			
		}

		/// <summary>
		/// Loads the deep properties of the current underlying entity.
		/// </summary>
		internal override void DeepLoad()
		{
			// IsDeepLoaded stops a repeat deep load of the same current entity; a null entity
			// leaves the flag unset, so the load is tried again on the next call.
			if (!IsDeepLoaded)
			{
				GiaiDap entity = GetCurrentEntity();
				if (entity != null)
				{
					this.GetTransactionManager();
					this.GiaiDapProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
					this.IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Loads the deep properties of the entity list.
		/// </summary>
		internal override void DeepLoad(TList<GiaiDap> entityList, ProviderDataSourceDeepLoadList properties)
		{
			this.GetTransactionManager();
            this.GiaiDapProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());

		}
	}

	/// <summary>
	/// Represents the designer class of the <see cref="GiaiDapDataSource"/> control.
	/// </summary>
	public class GiaiDapDataSourceDesigner : ProviderDataSourceDesigner<GiaiDap, GiaiDapKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapDataSourceDesigner"/> class.
		/// </summary>
		public GiaiDapDataSourceDesigner()
		{}
	
		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		public GiaiDapSelectMethod SelectMethod
		{
			get
			{
				return ((GiaiDapDataSource) DataSource).SelectMethod; 
			}
			set
			{
				// SetPropertyValue goes through the designer so the change is recorded and written
				// to the page markup; the getter reads the live control instead.
				SetPropertyValue("SelectMethod", value);
			}
		}

		#region DesignerActionListCollection Overridden
		/// <summary>
		/// Gets the designer action list collection.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Create a new designer action list collection.
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				// Add the GiaiDapDataSourceActionList with the designer.
				actionLists.Add(new GiaiDapDataSourceActionList(this));
				// Add the default action list items to the existing list.
				actionLists.AddRange(base.ActionLists);
				//return the action list
				return actionLists;
			}
		}
		#endregion
	}

	/// <summary>
	/// Supports the design-time user interface (UI) in Microsoft Visual Studio for the GiaiDapDataSource control.
	/// </summary>
	class GiaiDapDataSourceActionList : DesignerActionList
	{
		GiaiDapDataSourceDesigner _designer;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapDataSourceActionList"/> class.
		/// </summary>
		/// <param name="designer">The associated designer.</param>
		public GiaiDapDataSourceActionList(GiaiDapDataSourceDesigner designer) : base(designer.Component)
		{ 
			_designer = designer; 
		}

		public GiaiDapSelectMethod SelectMethod
		{
			get { return _designer.SelectMethod; }
			set { _designer.SelectMethod = value; }
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
            // "SelectMethod" must match the property name on this class exactly, because the
            // designer binds to it by reflection.
            return new DesignerActionItemCollection { new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods") };
  		}
	}
}
