// Stands in for the Enterprise Library's data access block (the library is not served by NuGet):
// only the members QLTB's data layer calls, working over the ADO.NET provider the database is built
// with (System.Data.SqlClient for SqlDatabase).
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached through one connection string: builds commands and their parameters and
	/// runs them, each on a connection of its own or inside the caller's transaction.
	/// </summary>
	public abstract class Database
	{
		private readonly string connectionString;
		private readonly DbProviderFactory factory;

		/// <summary>
		/// A database reached with the connection string through the provider factory.
		/// </summary>
		protected Database(string connectionString, DbProviderFactory factory)
		{
			this.connectionString = connectionString;
			this.factory = factory;
		}

		/// <summary>The connection string.</summary>
		public string ConnectionString
		{
			get { return connectionString; }
		}

		/// <summary>
		/// A new, closed connection to the database.
		/// </summary>
		public DbConnection CreateConnection()
		{
			DbConnection connection = factory.CreateConnection();
			connection.ConnectionString = connectionString;
			return connection;
		}

		/// <summary>
		/// A command that runs the stored procedure of that name.
		/// </summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			DbCommand command = factory.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = storedProcedureName;
			return command;
		}

		/// <summary>
		/// A command that runs the SQL text.
		/// </summary>
		public DbCommand GetSqlStringCommand(string query)
		{
			DbCommand command = factory.CreateCommand();
			command.CommandType = CommandType.Text;
			command.CommandText = query;
			return command;
		}

		/// <summary>
		/// Adds an input parameter holding the value (null is sent as NULL).
		/// </summary>
		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Adds an output parameter of the given size, read back with <see cref="GetParameterValue"/>
		/// once the command has run.
		/// </summary>
		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = ParameterDirection.Output;
			parameter.Value = DBNull.Value;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Sets the value of the command's parameter of that name (null is sent as NULL).
		/// </summary>
		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			command.Parameters[parameterName].Value = value ?? DBNull.Value;
		}

		/// <summary>
		/// The value of the command's parameter of that name.
		/// </summary>
		public object GetParameterValue(DbCommand command, string name)
		{
			return command.Parameters[name].Value;
		}

		/// <summary>
		/// Runs the command on a connection of its own; returns the number of rows affected.
		/// </summary>
		public int ExecuteNonQuery(DbCommand command)
		{
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs the command inside the transaction, on its connection.
		/// </summary>
		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			command.Connection = transaction.Connection;
			command.Transaction = transaction;
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// Runs the command on a connection of its own, which closing the reader closes.
		/// </summary>
		public IDataReader ExecuteReader(DbCommand command)
		{
			DbConnection connection = CreateConnection();
			try
			{
				connection.Open();
				command.Connection = connection;
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		/// <summary>
		/// Runs the command inside the transaction; the connection stays open with it.
		/// </summary>
		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			command.Connection = transaction.Connection;
			command.Transaction = transaction;
			return command.ExecuteReader();
		}

		/// <summary>
		/// Runs the stored procedure with the values given by position: its parameters are asked of
		/// the database first, and the n-th value goes to its n-th input parameter. One table per
		/// result set.
		/// </summary>
		public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
		{
			DbCommand command = GetStoredProcCommand(storedProcedureName);
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				command.Connection = connection;
				DeriveParameters(command);
				int next = 0;
				foreach (DbParameter parameter in command.Parameters)
				{
					if (parameter.Direction == ParameterDirection.ReturnValue)
						continue;
					parameter.Value = next < parameterValues.Length ? (parameterValues[next] ?? DBNull.Value) : DBNull.Value;
					next++;
				}
				DbDataAdapter adapter = factory.CreateDataAdapter();
				adapter.SelectCommand = command;
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet);
				return dataSet;
			}
		}

		/// <summary>
		/// Fills the command's parameters from the stored procedure's definition; the command's
		/// connection is open.
		/// </summary>
		protected abstract void DeriveParameters(DbCommand discoveryCommand);
	}
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// A SQL Server database, reached through System.Data.SqlClient.
	/// </summary>
	public class SqlDatabase : Database
	{
		/// <summary>
		/// A SQL Server database reached with the connection string.
		/// </summary>
		public SqlDatabase(string connectionString)
			: base(connectionString, SqlClientFactory.Instance)
		{
		}

		/// <summary>
		/// Asks SQL Server for the procedure's parameters (SqlCommandBuilder.DeriveParameters).
		/// </summary>
		protected override void DeriveParameters(DbCommand discoveryCommand)
		{
			SqlCommandBuilder.DeriveParameters((SqlCommand)discoveryCommand);
		}
	}
}
