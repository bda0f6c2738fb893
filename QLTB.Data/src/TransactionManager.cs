using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace QLTB.Data
{
	/// <summary>
	/// One connection and the transaction open on it: the providers given this manager run their
	/// commands inside the transaction. Obtained from <see cref="NetTiersProvider.CreateTransaction"/>.
	/// </summary>
	public class TransactionManager
	{
		private readonly Database database;
		private DbConnection connection;
		private DbTransaction transaction;

		/// <summary>
		/// A manager for transactions on the database; none is open until <see cref="BeginTransaction"/>.
		/// </summary>
		public TransactionManager(Database database)
		{
			this.database = database;
		}

		/// <summary>The database the transaction runs on.</summary>
		public Database Database
		{
			get { return database; }
		}

		/// <summary>Whether a transaction is open.</summary>
		public bool IsOpen
		{
			get { return transaction != null; }
		}

		/// <summary>The open transaction (its Connection is the connection it runs on), or null.</summary>
		public DbTransaction TransactionObject
		{
			get { return transaction; }
		}

		/// <summary>
		/// Opens a connection and begins a transaction on it.
		/// </summary>
		public void BeginTransaction()
		{
			connection = database.CreateConnection();
			connection.Open();
			transaction = connection.BeginTransaction();
		}

		/// <summary>
		/// Commits the transaction and closes its connection.
		/// </summary>
		public void Commit()
		{
			try
			{
				transaction.Commit();
			}
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// Rolls the transaction back and closes its connection.
		/// </summary>
		public void Rollback()
		{
			try
			{
				transaction.Rollback();
			}
			finally
			{
				Close();
			}
		}

		private void Close()
		{
			transaction = null;
			connection.Close();
			connection = null;
		}
	}
}
