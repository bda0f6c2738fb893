using System;

using QLTB.Data;

namespace QLTB.Services
{
	/// <summary>
	///		The data provider and the open transaction that the services of one thread share. A
	///		caller opens a transaction with <see cref="ValidateOrCreateTransaction()"/>; the service
	///		calls made until it commits or rolls it back run in it and leave the commit to it.
	/// </summary>
	public sealed class ConnectionScope
	{
		[ThreadStatic]
		private static ConnectionScope current;

		private TransactionManager transactionManager;

		private ConnectionScope()
		{
		}

		/// <summary>
		/// Gets the scope of the current thread.
		/// </summary>
		public static ConnectionScope Current
		{
			get
			{
				if (current == null)
					current = new ConnectionScope();
				return current;
			}
		}

		/// <summary>
		/// Gets the data provider (<see cref="DataRepository.Provider"/>).
		/// </summary>
		public NetTiersProvider DataProvider
		{
			get { return DataRepository.Provider; }
		}

		/// <summary>
		/// Gets whether the scope has an open transaction.
		/// </summary>
		public bool HasTransaction
		{
			get { return (transactionManager != null) && transactionManager.IsOpen; }
		}

		/// <summary>
		/// Returns the scope's open transaction, beginning one when there is none.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction()
		{
			return ValidateOrCreateTransaction(true);
		}

		/// <summary>
		/// Returns the scope's open transaction; when there is none, begins one if
		/// <paramref name="createTransaction"/>, else returns null.
		/// </summary>
		public static TransactionManager ValidateOrCreateTransaction(bool createTransaction)
		{
			ConnectionScope scope = Current;
			if (!scope.HasTransaction)
			{
				if (!createTransaction)
					return null;
				scope.transactionManager = scope.DataProvider.CreateTransaction();
				scope.transactionManager.BeginTransaction();
			}
			return scope.transactionManager;
		}
	}
}
