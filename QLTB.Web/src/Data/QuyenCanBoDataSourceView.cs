#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using QLTB.Entities;
using QLTB.Services;
using QLTB.Data;
#endregion


namespace QLTB.Web.Data
{
	/// <summary>
	/// Supports the QuyenCanBoDataSource control and provides an interface for data-bound controls
	/// to perform data operations with a business object.
	/// </summary> 
	public class QuyenCanBoDataSourceView : ProviderDataSourceView<QuyenCanBo, QuyenCanBoKey>
	{
		
	#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the QuyenCanBoDataSourceView class.
		/// </summary>
		public QuyenCanBoDataSourceView(QuyenCanBoDataSource owner, string viewName) : base(owner, viewName)
		{
		}			

	#endregion Constructors

		#region Properties
		/// <summary>
		/// The QuyenCanBoDataSource.
		/// </summary>
		internal QuyenCanBoDataSource QuyenCanBoOwner
		{
			// Returns null if the owner is not a QuyenCanBoDataSource, and SelectMethod would then
			// throw.
			get {return Owner as QuyenCanBoDataSource;}
		}
		
		/// <summary>
		/// Specifies how records are retrieved from the database for the current selection when the 
		/// DataSourceControl invokes the Select method.
		/// </summary>
		internal QuyenCanBoSelectMethod SelectMethod
		{
			get { return QuyenCanBoOwner.SelectMethod; }
			set { QuyenCanBoOwner.SelectMethod = value; }
		}
		
		/// <summary>
		/// Gets the associated data access class for this view.
		/// </summary>
		internal QuyenCanBoService QuyenCanBoProvider
		{
			// Null if the provider is not a QuyenCanBoService.
			get {return Provider as QuyenCanBoService;}
		}
		#endregion
	
		#region ProviderDataSourceView Overrides

		/// <summary>
		/// Returns a strongly-typed list containing the selected object.
		/// </summary>
		/// <param name="count">Returns the number of selected objects.</param>
		/// <returns>
		/// Returns a strongly-typed <see cref="IList"/> collection containing the selected object.
		/// </returns>
		protected override IList<QuyenCanBo> GetSelectData(out int count)
		{
			// Parameter names are matched without regard to case.
			Hashtable values = CollectionsUtil.CreateCaseInsensitiveHashtable(GetParameterValues());
			Hashtable customOutput = CollectionsUtil.CreateCaseInsensitiveHashtable();
			IList<QuyenCanBo> results = null;
			count = 0;
			
			// retrieve data based on current select method 
			switch ( SelectMethod )
			{
				case QuyenCanBoSelectMethod.Get:
					QuyenCanBoKey entityKey  = new QuyenCanBoKey();
					entityKey.Load(values);
					QuyenCanBo entity = QuyenCanBoProvider.Get(entityKey);
					// An empty list is returned when no record matches the key.
					results = new TList<QuyenCanBo>();
					if (entity != null)
					{
						results.Add(entity);
					}
					count = results.Count;
					break;
				case QuyenCanBoSelectMethod.GetAll:
					results = QuyenCanBoProvider.GetAll(StartIndex, PageSize, out count);
					break;
				case QuyenCanBoSelectMethod.GetPaged:
					results = QuyenCanBoProvider.GetPaged(WhereClause, OrderBy, PageIndex, PageSize, out count);
					break;
				case QuyenCanBoSelectMethod.Find:
					// FilterParameters win over WhereClause, and OrderBy applies only to that
					// branch.
					if ( FilterParameters != null )
						results = QuyenCanBoProvider.Find(FilterParameters, OrderBy, StartIndex, PageSize, out count);
					else
						results = QuyenCanBoProvider.Find(WhereClause, StartIndex, PageSize, out count);
					break;
				case QuyenCanBoSelectMethod.GetByMaQuyen:
					System.Int32 _MaQuyen;
					// A missing MaQuyen falls back to 0.
					_MaQuyen = values["MaQuyen"] != null ? (System.Int32) EntityUtil.ChangeType(values["MaQuyen"], typeof(System.Int32)) : (int)0;
					QuyenCanBo _GetByMaQuyen = QuyenCanBoProvider.GetByMaQuyen(_MaQuyen);
					results = new TList<QuyenCanBo>();
					if (_GetByMaQuyen != null)
					{
						results.Add(_GetByMaQuyen);
					}
					count = results.Count;
					break;
			}
			
			// apply custom method count parameter name
			if ( results != null && count < 1 )
			{
				// A provider count below 1 is replaced by the number of rows returned.
				count = results.Count;
				
				// apply custom method count
				if ( !String.IsNullOrEmpty(CustomMethodRecordCountParamName) )
				{
					// customOutput is never filled above, so this lookup always runs against an
					// empty table.
					object countValue = EntityUtil.ChangeType(customOutput[CustomMethodRecordCountParamName], typeof(int));
					if (countValue != null)
					{
						count = (int) countValue;
					}
				}
			}

			return results;
		}


		/// <summary>
		/// Sets the entity key for select methods that look up a single record.
		/// </summary>
		/// <param name="values">The select parameter values.</param>
		protected override void GetSelectParameters(IDictionary values)
		{
			// retrieve values for parameters with no associated control
			if ( SelectMethod == QuyenCanBoSelectMethod.Get || SelectMethod == QuyenCanBoSelectMethod.GetByMaQuyen)
			{
				// Only the single-record methods set EntityId.
				this.EntityId = GetEntityKey(values);
			}
		}

		internal override void DeepLoad()
		{	
			// Skips the load when this entity's children are already loaded.
			if ( !this.IsDeepLoaded )
			{
				QuyenCanBo entity = GetCurrentEntity();
				if (entity != null)
				{
					TransactionManager transactionManager = base.GetTransactionManager();
					QuyenCanBoProvider.DeepLoad(GetCurrentEntity(), EnableRecursiveDeepLoad);
					IsDeepLoaded = true;
				}
			}
		}

		internal override void DeepLoad(TList<QuyenCanBo> entityList, ProviderDataSourceDeepLoadList properties)
		{
			TransactionManager transactionManager = base.GetTransactionManager();
			// The deep-load options come from the properties list.
			QuyenCanBoProvider.DeepLoad(entityList, properties.Recursive, properties.Method, properties.GetTypes());
		}

		#endregion ProviderDataSourceView Overrides
	}
}
