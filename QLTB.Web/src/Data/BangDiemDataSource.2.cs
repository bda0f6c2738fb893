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
	/// Represents the Business Logic Layer object for the BangDiem object.
	/// </summary>
	[DataObjectAttribute()]
	[DesignerAttribute(typeof(BangDiemDataSourceDesigner))]
	[Browsable(true)]
	public class BangDiemDataSource : ProviderDataSource<BangDiem, BangDiemKey>
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemDataSource"/> class.
		/// </summary>
		public BangDiemDataSource() : base(new BangDiemService())
		{}
		
		/// <summary>
		/// Gets the provider data source view.
		/// </summary>
		/// <value>The provider data source view.</value>
		protected BangDiemDataSourceView BangDiemView
		{
			get {return View as BangDiemDataSourceView;}
		}


		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		/// <value>The select method.</value>
		[DefaultValue(BangDiemSelectMethod.GetAll)]
		public BangDiemSelectMethod SelectMethod
		{
			get 
			{
				// With nothing saved in view state, the control falls back to GetAll, which
				// matches the DefaultValue attribute on this property.
				BangDiemSelectMethod selectMethod = BangDiemSelectMethod.GetAll;
				Object o = ViewState["SelectMethod"];
				if ( o != null)
					selectMethod = (BangDiemSelectMethod) o; 

				return selectMethod;
			}
			set
			{
				// Keeping the choice in view state lets it survive postbacks, so a method set from
				// code stays in effect on later requests without being set again.
				ViewState["SelectMethod"] = value;		
			}
		}

		/// <summary>
		/// Creates the instance of <see cref="QLTB.Web.Data.BangDiemDataSourceView"/> class using the default view name.
		/// </summary>
		/// <returns>Returns a new BangDiemDataSourceView object.</returns>
		protected override BaseDataSourceView<BangDiem, BangDiemKey> GetNewDataSourceView()
		{
			return new BangDiemDataSourceView(this, DefaultViewName);
		}

		/// <summary>
		/// Returns the data hash key.
		/// </summary>
		protected override string CacheHashKey(int startIndex, int pageSize)
		{
			// The key holds only the select method and the paging window, so two controls with the
			// same method and page but different parameter values or filters produce the same key;
			// for example GetByMaSinhVien, start 0, page 10 gives "GetByMaSinhVien:0:10" for every
			// student.
			return string.Format("{0}:{1}:{2}", SelectMethod, startIndex, pageSize);
		}
	}
	
	/// <summary>
	/// Represents the DataSource view object to work with BangDiem objects.
	/// </summary>
	public class BangDiemDataSourceView : ProviderDataSourceView<BangDiem, BangDiemKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">The DataSource owner for the view.</param>
		/// <param name="viewName">The name of the view.</param>
		public BangDiemDataSourceView(BangDiemDataSource owner, string viewName): base(owner, viewName)
		{	}
		
		/// <summary>
		/// Gets a reference to the <see cref="QLTB.Web.Data.BangDiemDataSource"/> object.
		/// </summary>
		internal BangDiemDataSource BangDiemOwner
		{
			get { return Owner as BangDiemDataSource; }
		}
		
		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		internal BangDiemSelectMethod SelectMethod
		{
			get	{ return BangDiemOwner.SelectMethod;  }
			set { BangDiemOwner.SelectMethod = value; }
		}

		/// <summary>
		/// Gets a strongly typed reference to the underlying provider associated with this DataSource.
		/// </summary>
		internal BangDiemService BangDiemProvider
		{
			get { return Provider as BangDiemService; }
		}

		/// <summary>
		/// Executes the select command and returns a collection of <see cref="BangDiem"/> objects.
		/// </summary>
		/// <param name="count">The total number of records available from the underlying provider.</param>
		/// <returns>A collection of <see cref="BangDiem"/> instances.</returns>
		protected override IList<BangDiem> GetSelectData(out int count)
		{
			// Lookups ignore case, so a page parameter named "id" or "malophp" still matches the
			// "Id" and "MaLopHp" keys read below.
			Hashtable values = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			// This table is never filled here, so the custom record count read from it further
			// down comes back null unless ChangeType turns null into a value.
			Hashtable customOutput = CollectionsUtil.CreateCaseInsensitiveHashtable();

			IList<BangDiem> tmpEntityList = null;
			count = 0;

			// retrieve the total count.
			switch (SelectMethod)
			{
				case BangDiemSelectMethod.Get:
					BangDiemKey entityKey  = new BangDiemKey();
					entityKey.Load(values);
					BangDiem tmpEntity = BangDiemProvider.Get(entityKey);
					tmpEntityList = new TList<BangDiem>();
					if (tmpEntity != null) tmpEntityList.Add(tmpEntity);
					
					// Single-entity lookups report a count of 0 or 1, never a total across pages.
					count = tmpEntityList.Count;
					break;
				case BangDiemSelectMethod.GetAll:
                    // StartIndex is a row offset, while GetPaged below takes PageIndex; for
                    // example page 3 with a page size of 10 means StartIndex 20 but PageIndex 2.
                    tmpEntityList = BangDiemProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case BangDiemSelectMethod.GetPaged:
					tmpEntityList = BangDiemProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case BangDiemSelectMethod.Find:
					// Structured filter parameters take priority, and only they are combined with
					// OrderBy; the plain WhereClause search is run without any ordering.
					if (FilterParameters != null)
						tmpEntityList = BangDiemProvider.Find(FilterParameters, this.OrderBy, StartIndex, PageSize, out count);
					else
						tmpEntityList = BangDiemProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case BangDiemSelectMethod.GetById:
                    // A missing Id becomes 0 rather than an error, and the lookup is still run
                    // with that value.
                    System.Int32 _id = (values["Id"] != null) ? (System.Int32) EntityUtil.ChangeType(values["Id"], typeof(System.Int32)) : (int)0;
					tmpEntity  = BangDiemProvider.GetById(_id);
					tmpEntityList = new TList<BangDiem>();
					if ( tmpEntity != null ) tmpEntityList.Add(tmpEntity);
					
					count = tmpEntityList.Count;
					break;
				case BangDiemSelectMethod.GetByMaLopHp:
                    // A missing MaLopHp becomes an empty string and is passed on to the service,
                    // so the query runs instead of failing.
                    System.String _maLopHp = (values["MaLopHp"] != null) ? (System.String) EntityUtil.ChangeType(values["MaLopHp"], typeof(System.String)) : string.Empty;
                    tmpEntityList = BangDiemProvider.GetByMaLopHp(_maLopHp, StartIndex, PageSize, out count);
					break;
				case BangDiemSelectMethod.GetByMaSinhVien:
                    System.String _maSinhVien = (values["MaSinhVien"] != null) ? (System.String) EntityUtil.ChangeType(values["MaSinhVien"], typeof(System.String)) : string.Empty;
                    tmpEntityList = BangDiemProvider.GetByMaSinhVien(_maSinhVien, StartIndex, PageSize, out count);
					break;
				default:
					break;
			}

			// A count below 1 means the provider reported no total, so the number of rows actually
			// returned is used instead, unless a custom count parameter supplies a value.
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
				case BangDiemSelectMethod.Get:
				case BangDiemSelectMethod.GetById:
					// Only the key-based methods record EntityId, which is the value the deep-load
					// and current-entity logic relies on.
					this.EntityId = GetEntityKey(values);
					break;
			}
			
		}

		/// <summary>
		/// Loads the deep properties of the current underlying entity.
		/// </summary>
		internal override void DeepLoad()
		{
			// IsDeepLoaded stops a second provider round trip for the same current entity; it is
			// set only after a load succeeds, so a null entity is retried next time.
			if (!IsDeepLoaded)
			{
				BangDiem entity = GetCurrentEntity();
				if (entity != null)
				{
					// The transaction manager is fetched before the provider call, so the deep
					// load can share the data source's transaction context.
					this.GetTransactionManager();
					this.BangDiemProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
					this.IsDeepLoaded = true;
				}
			}
		}
		
		/// <summary>
		/// Loads the deep properties of the entity list.
		/// </summary>
		internal override void DeepLoad(TList<BangDiem> entityList, ProviderDataSourceDeepLoadList properties)
		{
			this.GetTransactionManager();
            this.BangDiemProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());

		}
	}

	/// <summary>
	/// Represents the designer class of the <see cref="BangDiemDataSource"/> control.
	/// </summary>
	public class BangDiemDataSourceDesigner : ProviderDataSourceDesigner<BangDiem, BangDiemKey>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemDataSourceDesigner"/> class.
		/// </summary>
		public BangDiemDataSourceDesigner()
		{}
	
		/// <summary>
		/// Gets or sets the select method.
		/// </summary>
		public BangDiemSelectMethod SelectMethod
		{
			get
			{
				// The getter reads the live control, while the setter goes through
				// SetPropertyValue so the designer records the change and persists it to the page
				// markup.
				return ((BangDiemDataSource) DataSource).SelectMethod; 
			}
			set
			{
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
				// Add the BangDiemDataSourceActionList with the designer.
				actionLists.Add(new BangDiemDataSourceActionList(this));
				// Add the default action list items to the existing list.
				actionLists.AddRange(base.ActionLists);
				//return the action list
				return actionLists;
			}
		}
		#endregion
	}

	/// <summary>
	/// Supports the design-time user interface (UI) in Microsoft Visual Studio for the BangDiemDataSource control.
	/// </summary>
	class BangDiemDataSourceActionList : DesignerActionList
	{
		BangDiemDataSourceDesigner _designer;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemDataSourceActionList"/> class.
		/// </summary>
		/// <param name="designer">The associated designer.</param>
		public BangDiemDataSourceActionList(BangDiemDataSourceDesigner designer) : base(designer.Component)
		{ 
			_designer = designer; 
		}

		public BangDiemSelectMethod SelectMethod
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
