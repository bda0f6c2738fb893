// Stand-in for SQL Server (see README): the program. Listens on a loopback TCP port, serves each client
// connection on its own thread with the TDS front end (TdsConnection) over the T-SQL engine on SQLite (Engine).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 14330;
			string data = Path.Combine(".data", "QLTB.db"), schema = Path.Combine("Database", "QLTB.sql");
			for (int i = 0; i < args.Length; i += 2)
			{
				string value = i + 1 < args.Length ? args[i + 1] : null;
				if (args[i] == "--port" && int.TryParse(value, out port)) continue;
				if (args[i] == "--data" && value != null) data = value;
				else if (args[i] == "--schema" && value != null) schema = value;
				else
				{
					Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [--data FILE] [--schema FILE]");
					return 2;
				}
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(data)));
			IEngine engine = new Engine(data, schema);
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => new TdsConnection(client, engine).Run()) { IsBackground = true }.Start();
			}
		}
	}
}
