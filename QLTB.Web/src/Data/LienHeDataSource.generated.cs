#region Using Directives
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Collections.Specialized;
using System.Web.UI.WebControls;

using QLTB.Data;
using QLTB.Entities;
using QLTB.Data.Bases;
using QLTB.Services;
using QLTB.Web;
using QLTB.Web.Data;
#endregion

// This namespace holds all ProviderDataSource implementations
namespace QLTB.Web.Data
{
	#region LienHeDataSource

	/// <summary>
	/// Represents a type whose methods are compatible with the ObjectDataSource
	/// control, enabling the retrieval, deletion, updating, and insertion of LienHe objects.
	/// </summary>
	public class LienHeDataSourceView : ProviderDataSourceView<LienHe, LienHeKey>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LienHeDataSourceView"/> class.
		/// </summary>
		/// <param name="owner">The LienHeDataSource instance that owns this view.</param>
		/// <param name="viewName">The name assigned to a view.</param>
		public LienHeDataSourceView(LienHeDataSource owner, string viewName)
			: base(owner, viewName)
		{ }

		/// <summary>
		/// Gets the LienHeDataSource instance that owns this view.
		/// </summary>
		internal LienHeDataSource LienHeOwner
		{
			get { return Owner as LienHeDataSource; }
		}

		/// <summary>
		/// Gets or sets the SelectMethod on the LienHeDataSource instance that owns this view.
		/// </summary>
		internal LienHeSelectMethod SelectMethod
		{
			get { return LienHeOwner.SelectMethod; }
			set { LienHeOwner.SelectMethod = value; }
		}

		/// <summary>
		/// The associated provider component.
		/// </summary>
		internal LienHeService LienHeProvider
		{
			get { return this.Provider as LienHeService; }
		}

		#endregion // end Constructors

		#region Select and SelectCount methods

		/// <summary>
		/// Returns a <see cref="IList"/> of LienHe objects where the method SelectMethod matches.
        /// </summary>
        /// <param name="count">The record count.</param>
		/// <returns>A <see cref="IList"/> of LienHe objects.</returns>
		protected override System.Collections.Generic.IList<LienHe> GetSelectData(out int count)
		{
			// We use a Hashtable here.  This is necessary because certain data
			// sources will return data with different field names, and this
			// will break the DetailsView and similar controls.
			System.Collections.Hashtable parameterValues = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			// This table is never filled, so the custom record-count lookup below always reads a
			// missing key.
			System.Collections.Hashtable recordCountParamValues = CollectionsUtil.CreateCaseInsensitiveHashtable();
			IList<LienHe> results = null;
			count = 0;
			
			
			// An unmatched SelectMethod leaves results null and count zero, and the method returns
			// null.
			switch ( SelectMethod )
			{
				case LienHeSelectMethod.Get:
					
					LienHeKey entityKey = new LienHeKey();
					// The key is read from the case-insensitive table, so a page parameter named
					// "malienhe" still fills the MaLienHe field.
					entityKey.Load(parameterValues);
					LienHe entity = LienHeProvider.Get(entityKey);
					results = new TList<LienHe>();

					// A missing entity yields an empty list rather than null, so bound controls
					// show no rows and count is 0.
					if ( entity != null )
						results.Add(entity);

					count = results.Count;
					break;
				case LienHeSelectMethod.GetAll:
                    // GetAll pages by StartIndex, while GetPaged below takes PageIndex; the two
                    // are not interchangeable.
                    results = LienHeProvider.GetAll(this.StartIndex, this.PageSize, out count);
					break;
				case LienHeSelectMethod.GetPaged:
					results = LienHeProvider.GetPaged(this.WhereClause, this.OrderBy, this.PageIndex, this.PageSize, out count);
					break;
				case LienHeSelectMethod.Find:
					// Typed filter parameters take precedence over the raw WhereClause whenever
					// both are present.
					if ( FilterParameters != null )
						results = LienHeProvider.Find(FilterParameters, this.OrderBy, this.StartIndex, this.PageSize, out count);
					else
						results = LienHeProvider.Find(WhereClause, this.StartIndex, this.PageSize, out count);
					break;
				case LienHeSelectMethod.GetByMaLienHe:
					
					int _MaLienHe;
					// A missing MaLienHe becomes 0, which looks up the record whose id is 0
					// instead of skipping the query.
					_MaLienHe = (parameterValues["MaLienHe"] != null) ? ((int) EntityUtil.ChangeType(parameterValues["MaLienHe"], typeof(int))) : (0);
					LienHe _entityGetByMaLienHe = LienHeProvider.GetByMaLienHe(_MaLienHe);
					results = new TList<LienHe>();
					
					if ( _entityGetByMaLienHe != null )
					results.Add(_entityGetByMaLienHe);
					count = results.Count;
					break;
				case LienHeSelectMethod.GetByMaCanBo:
					
					string _MaCanBo;
					// A missing staff code is sent as an empty string, not null, so the query
					// matches only records with an empty code.
					_MaCanBo = (parameterValues["MaCanBo"] != null) ? ((string) EntityUtil.ChangeType(parameterValues["MaCanBo"], typeof(string))) : string.Empty;
					results = LienHeProvider.GetByMaCanBo(_MaCanBo, this.StartIndex, this.PageSize, out count);
					break;
				default:
					break;
			}
			
			// Runs only when a method reported fewer than one record but still returned rows, for
			// example a paged call that does not report a total.
			if ( results != null && count < 1 )
			{
				// if paged method and record count returned from a custom method
				count = results.Count;
				if ( !String.IsNullOrEmpty(CustomMethodRecordCountParamName) )
				{
					// extract the record count provided by a custom param
					object value = EntityUtil.ChangeType(recordCountParamValues[CustomMethodRecordCountParamName], typeof(int));
					// The parameter's value replaces the fallback only when it converts to a
					// non-null int.
					if ( value != null )
						count = (int) value;
				}
			}
			
			return results;
		}

		
		/// <summary>
		/// Retrieves the parameters associated with the ProviderDataSourceView's SelectMethod.
		/// </summary>
		/// <param name="values">The value of each parameter.</param>
		protected override void GetSelectParameters(IDictionary values)
		{
		
			// Only the single-entity methods set EntityId, so DeepLoad and later updates can find
			// the current record; list methods leave it unchanged.
			if ( this.SelectMethod == LienHeSelectMethod.Get || this.SelectMethod == LienHeSelectMethod.GetByMaLienHe )
			{
				this.EntityId = GetEntityKey(values);
			}
		}

		#endregion
		
		#region DeepLoad methods

		/// <summary>
		/// Performs a deep load of Entity.
		/// </summary>
		internal override void DeepLoad()
		{
			// The flag keeps a second call on the same view from loading child data again.
			if (this.IsDeepLoaded == false)
			{
				LienHe _currentEntity = this.GetCurrentEntity();
				if ( _currentEntity != null )
				{
					TransactionManager _transactionManager = this.GetTransactionManager();
					// The current entity is fetched again here instead of reusing the checked
					// copy.
					LienHeProvider.DeepLoad(this.GetCurrentEntity(), this.EnableRecursiveDeepLoad);
					this.IsDeepLoaded = true;
				}
			}
		}
		
		
		/// <summary>
		/// Performs a deep load of Entity.
		/// </summary>
		internal override void DeepLoad(TList<LienHe> entityList, ProviderDataSourceDeepLoadList properties)
		{
			TransactionManager _transactionManager = this.GetTransactionManager();
			LienHeProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}
		#endregion
	}
	
	#endregion
	
	#region LienHeDataSourceDesigner

	/// <summary>
	/// Provides design-time interaction with the LienHeDataSource control.
	/// </summary>
    public class LienHeDataSourceDesigner : ProviderDataSourceDesigner<LienHe, LienHeKey>
    {
		#region SelectMethod
		
		/// <summary>
		/// Gets or sets the method name that selects data in the underlying data storage.
		/// </summary>
		[Category("Methods")]
		public LienHeSelectMethod SelectMethod
		{
			get { return ((LienHeDataSource)DataSource).SelectMethod; }
			// Setting through SetPropertyValue, instead of assigning to the data source directly,
			// lets the designer record the change.
			set	{ SetPropertyValue("SelectMethod", value); }
		}
		
		#endregion		

    #region DesignerActionList

    /// <summary>
    /// Supports the declaration of user-defined tasks and the association of these
    /// tasks with verbs in the Visual Studio .NET design-time environment at design time.
    /// </summary>
    public override DesignerActionListCollection ActionLists
    {
        get
        {
            // Create a new collection and add the action list instance to the collection
            DesignerActionListCollection actionLists = new DesignerActionListCollection();
            // This list is added before the base lists, so Select Method appears first among the
            // design-time tasks.
            actionLists.Add( new LienHeDataSourceActionList(this) );
            actionLists.AddRange(base.ActionLists);
            return actionLists;
        }
    }

    #endregion
    }

    #endregion

    #region LienHeDataSourceActionList

    /// <summary>
	/// Supports the declaration of user-defined tasks and the tasks
	/// associated with verbs in the Visual Studio .NET IDE.
	/// </summary>
    internal class LienHeDataSourceActionList : DesignerActionList
    {

        private LienHeDataSourceDesigner _designer;

        public LienHeDataSourceActionList(LienHeDataSourceDesigner designer)
            : base(designer.Component)
		{
			_designer = designer;
		}

        #region "Properties"

        // SelectMethod

		/// <summary>
		/// Gets or sets the method name that selects data in the underlying data storage.
		/// </summary>
		public LienHeSelectMethod SelectMethod
		{
			get { return ((LienHeDataSourceDesigner) _designer).SelectMethod; }
			set	{ ((LienHeDataSourceDesigner) _designer).SelectMethod = value; }
		}


        #endregion

        #region DesignerActionList Implementation

        /// <summary>
        /// Returns the collection of DesignerActionItem objects contained in the list.
        /// </summary>
        /// <returns>A <see cref="DesignerActionItemCollection"/> array that contains
        /// the items in this list.</returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
        	DesignerActionItemCollection itemCollection = new DesignerActionItemCollection();
        	
			itemCollection.Add(new DesignerActionPropertyItem("SelectMethod", "Select Method", "Methods"));
        	
            return itemCollection;
        }

        #endregion
    }
    #endregion
}
