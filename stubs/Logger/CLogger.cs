// Stand-in for the outside Logger library (not served by NuGet): CLogger as Common.WriteLog uses it,
// appending one timestamped line per message to a file.
using System;
using System.IO;
using System.Text;

namespace Logger
{
	/// <summary>Writes log lines to a file: Initialize, then LogInformation, then Terminate.</summary>
	public class CLogger
	{
		static readonly object sync = new object();
		string path;
		int level;

		/// <summary>Log to <paramref name="fileName"/> in <paramref name="folder"/>; level 0 turns logging off.</summary>
		public void Initialize(string folder, string fileName, int level)
		{
			path = Path.Combine(folder, fileName);
			this.level = level;
		}

		/// <summary>Appends "time [INFO] page - function: message".</summary>
		public void LogInformation(string page, string function, string message)
		{
			if (path == null || level <= 0) return;
			string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} [INFO] {1} - {2}: {3}{4}", DateTime.Now, page, function, message, Environment.NewLine);
			lock (sync) File.AppendAllText(path, line, new UTF8Encoding(false));
		}

		/// <summary>Ends logging; later calls write nothing until Initialize.</summary>
		public void Terminate()
		{
			path = null;
		}
	}
}
