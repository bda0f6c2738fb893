using System;
using System.Reflection;

using QLTB.Entities;
using QLTB.Data;
using QLTB.Data.Bases;

namespace QLTB.Services
{
	/// <summary>
	///		The base class of every XxxService: the calls common to all entities, run through the
	///		entity's data provider (the <c>XxxProvider</c> of <see cref="ConnectionScope.Current"/>'s
	///		<see cref="NetTiersProvider"/>). Each call joins the transaction of the current scope when
	///		one is open; the deep saves open their own otherwise, and commit only what they opened.
	///		A failure rolls the transaction back and goes to <see cref="DomainUtil.HandleException"/>.
	/// </summary>
	/// <typeparam name="TEntity">The entity the service works with.</typeparam>
	/// <typeparam name="TKey">The entity's key.</typeparam>
	public abstract class ServiceBase<TEntity, TKey>
		where TEntity : EntityBase, IEntityId<TKey>, new()
		where TKey : IEntityKey, new()
	{
		// the NetTiersProvider property that gives the entity's provider, e.g. CauHinhMailProvider
		private static readonly PropertyInfo providerProperty = typeof(NetTiersProvider).GetProperty(typeof(TEntity).Name + "Provider");

		// exception policy name for the service layer
		private static readonly string layerExceptionPolicy = "ServiceLayerExceptionPolicy";

		// the most rows a call without paging returns
		private static readonly int defaultMaxRecords = 10000;

		#region Provider calls

		/// <summary>
		///		Runs a provider call in the current scope's transaction; when there is none, in a new
		///		one if <paramref name="createTransaction"/>, which is committed when the call succeeds,
		///		else on a connection of the provider's own. On failure the transaction is rolled back
		///		and, unless the exception policy swallows it (then the default of R is returned), the
		///		error is thrown on.
		/// </summary>
		protected R Execute<R>(bool createTransaction, Func<NetTiersProvider, TransactionManager, R> call)
		{
			bool hasTransaction = ConnectionScope.Current.HasTransaction;
			TransactionManager transactionManager = null;
			try
			{
				transactionManager = ConnectionScope.ValidateOrCreateTransaction(createTransaction);
				R result = call(ConnectionScope.Current.DataProvider, transactionManager);
				if (!hasTransaction && (transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Commit();
				return result;
			}
			catch (Exception e)
			{
				if ((transactionManager != null) && transactionManager.IsOpen)
					transactionManager.Rollback();

				if (DomainUtil.HandleException(e, layerExceptionPolicy)) throw;
			}
			return default(R);
		}

		/// <summary>
		///		Runs a call of the entity's provider as <see cref="Execute{R}"/> does.
		/// </summary>
		private R Run<R>(bool createTransaction, Func<EntityProviderBase<TEntity, TKey>, TransactionManager, R> call)
		{
			return Execute(createTransaction, (dataProvider, transactionManager) =>
				call((EntityProviderBase<TEntity, TKey>)providerProperty.GetValue(dataProvider, null), transactionManager));
		}

		/// <summary>
		///		Throws <see cref="EntityNotValidException"/> when the entity breaks a validation rule.
		/// </summary>
		private static void Validate(TEntity entity, string method)
		{
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, method, entity.Error);
		}

		#endregion

		#region Get

		/// <summary>
		///	Gets the row with the key, or null.
		/// </summary>
		public virtual TEntity Get(TKey key)
		{
			return Run(false, (provider, transactionManager) => provider.Get(transactionManager, key, 0, defaultMaxRecords));
		}

		/// <summary>
		///	Gets all rows (at most 10000).
		/// </summary>
		public virtual TList<TEntity> GetAll()
		{
			int count;
			return GetAll(0, defaultMaxRecords, out count);
		}

		/// <summary>
		///	Gets all rows from row start, at most pageLength; totalCount is the number of rows.
		/// </summary>
		public virtual TList<TEntity> GetAll(int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<TEntity> list = Run(false, (provider, transactionManager) => provider.GetAll(transactionManager, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		///	Gets page start (0-based) of pageLength rows that the where clause selects, in the order
		///	given; totalCount is the number of rows selected.
		/// </summary>
		public virtual TList<TEntity> GetPaged(string whereClause, string orderBy, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<TEntity> list = Run(false, (provider, transactionManager) => provider.GetPaged(transactionManager, whereClause, orderBy, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		#endregion

		#region Find

		/// <summary>
		///	Gets the rows whose columns equal the values in the where clause, from row start.
		/// </summary>
		public virtual TList<TEntity> Find(string whereClause, int start, int pageLength, out int totalCount)
		{
			int count = -1;
			TList<TEntity> list = Run(false, (provider, transactionManager) => provider.Find(transactionManager, whereClause, start, pageLength, out count));
			totalCount = count;
			return list;
		}

		/// <summary>
		///	Gets the rows the filter parameters select, in the order given, from row start.
		/// </summary>
		public virtual TList<TEntity> Find(IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			int total = -1;
			TList<TEntity> list = Run(false, (provider, transactionManager) => provider.Find(transactionManager, parameters, orderBy, start, pageLength, out total));
			count = total;
			return list;
		}

		#endregion

		#region Insert, Update, Save, Delete

		/// <summary>
		///	Inserts the entity; an invalid one raises <see cref="EntityNotValidException"/>.
		/// </summary>
		public virtual bool Insert(TEntity entity)
		{
			Validate(entity, "Insert");
			return Run(false, (provider, transactionManager) => provider.Insert(transactionManager, entity));
		}

		/// <summary>
		///	Updates the entity's row; an invalid entity raises <see cref="EntityNotValidException"/>.
		/// </summary>
		public virtual bool Update(TEntity entity)
		{
			Validate(entity, "Update");
			return Run(false, (provider, transactionManager) => provider.Update(transactionManager, entity));
		}

		/// <summary>
		///	Inserts, updates or deletes the entity as its state asks; an invalid entity raises
		///	<see cref="EntityNotValidException"/>.
		/// </summary>
		public virtual TEntity Save(TEntity entity)
		{
			Validate(entity, "Save");
			Run(false, (provider, transactionManager) => provider.Save(transactionManager, entity));
			return entity;
		}

		/// <summary>
		///	Deletes the entity's row; an invalid entity raises <see cref="EntityNotValidException"/>.
		/// </summary>
		public virtual bool Delete(TEntity entity)
		{
			Validate(entity, "Delete");
			return Run(false, (provider, transactionManager) => provider.Delete(transactionManager, entity));
		}

		#endregion

		#region DeepLoad, DeepSave

		/// <summary>
		///	Loads all the entity's relations, and with deep theirs in turn.
		/// </summary>
		public virtual void DeepLoad(TEntity entity, bool deep)
		{
			Run(false, (provider, transactionManager) =>
			{
				provider.DeepLoad(transactionManager, entity, deep, DeepLoadType.IncludeChildren, Type.EmptyTypes);
				return true;
			});
		}

		/// <summary>
		///	Deep loads each entity of the list: the relations of the child types (all when none is
		///	given) or all but them.
		/// </summary>
		public virtual void DeepLoad(TList<TEntity> entityCollection, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			Run(false, (provider, transactionManager) =>
			{
				provider.DeepLoad(transactionManager, entityCollection, deep, deepLoadType, childTypes);
				return true;
			});
		}

		/// <summary>
		///	Saves the entity with all its relations in one transaction.
		/// </summary>
		public virtual bool DeepSave(TEntity entity)
		{
			return DeepSave(entity, DeepSaveType.IncludeChildren, Type.EmptyTypes);
		}

		/// <summary>
		///	Saves the entity with its relations of the child types (all when none is given) or all
		///	but them, in one transaction; an invalid entity raises <see cref="EntityNotValidException"/>.
		/// </summary>
		public virtual bool DeepSave(TEntity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			if (!entity.IsValid)
				throw new EntityNotValidException(entity, "DeepSave");
			return Run(true, (provider, transactionManager) => provider.DeepSave(transactionManager, entity, deepSaveType, childTypes));
		}

		/// <summary>
		///	Deep saves each entity of the list in one transaction; an invalid entity raises
		///	<see cref="EntityNotValidException"/>.
		/// </summary>
		public virtual bool DeepSave(TList<TEntity> entityCollection, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			if (!entityCollection.IsValid)
				throw new EntityNotValidException(entityCollection, "DeepSave");
			return Run(true, (provider, transactionManager) => provider.DeepSave(transactionManager, entityCollection, deepSaveType, childTypes));
		}

		#endregion
	}
}
