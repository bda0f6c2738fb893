using System;
using System.Configuration;
using System.Data.SqlClient;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// What the site tests share: test data written straight into the stand-in (netTiersConnectionString
	/// of App.config, the database the started site uses) and logging in through the login page.
	/// </summary>
	static class SiteData
	{
		/// <summary>Runs SQL with the values as @p0, @p1…; returns the first column of the first row.</summary>
		public static object Sql(string sql, params object[] values)
		{
			using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["netTiersConnectionString"].ConnectionString))
			using (SqlCommand cmd = new SqlCommand(sql, conn))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		/// <summary>Runs an INSERT; returns the new identity.</summary>
		public static int Id(string sql, params object[] values)
		{
			return Convert.ToInt32(Sql(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", values));
		}

		public static WebClient LogIn(string user, string password)
		{
			WebClient web = new WebClient();
			web.Get("/MINONOR_/_default.aspx");
			web.Set("txtTenTruyCap", user);
			web.Set("txtMatKhau", password);
			web.Click("cmdLogin");
			return web;
		}

		/// <summary>Logs in as the seeded administrator and opens the page.</summary>
		public static WebClient Admin(string path)
		{
			WebClient web = LogIn("admin", "admin123");
			web.Get(path);
			return web;
		}
	}
}
