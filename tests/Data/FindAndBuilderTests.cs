/*
 * Checks data-layer rules that need no running server: how a provider's Find turns a where clause
 * into stored-procedure parameters, how the filter and sort builders render SQL, and how Fill
 * registers entities with the entity manager. Find runs against an unreachable connection string.
 * A DataRequesting handler captures the built command and throws, so the command can be inspected
 * without being executed. Reader supplies one-row data readers in place of query results.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using QLTB.Data;
using QLTB.Data.Bases;
using QLTB.Data.SqlClient;
using QLTB.Entities;
using Xunit;

namespace QLTB.Tests.Data
{
	/// <summary>
	/// The data layer's rules that need no database: Find's where clause, the filter and sort
	/// builders, the tracking keys.
	/// </summary>
	public class FindAndBuilderTests
	{
		/// <summary>Nothing listens on port 1: a query would fail.</summary>
		private const string NoServer = "Data Source=127.0.0.1,1;Initial Catalog=QLTB;User ID=sa;Password=x;Encrypt=false";

		[Fact]
		public void FindReadsTheWhereClauseIntoTheProcedureParameters()
		{
			SqlKieuSapXepProvider provider = new SqlKieuSapXepProvider(NoServer, true, "System.Data.SqlClient");
			int count;
			// A query would fail here, so the empty result and the count of -1 show this clause is
			// turned away before any command is sent.
			Assert.Empty(provider.Find("MaKieu = 1; DROP TABLE KieuSapXep", 0, 10, out count));
			Assert.Equal(-1, count);
			// A GhiChu clause is rejected with ArgumentException.
			Assert.Throws<ArgumentException>(() => provider.Find("GhiChu = 'x'"));

			DbCommand sent = null;
			provider.DataRequesting += delegate(object sender, CommandEventArgs e)
			{
				sent = e.Command;
				// Throwing from the handler stops Find before it reaches the server and leaves the
				// captured command in sent.
				throw new OperationCanceledException();
			};
			Assert.Throws<OperationCanceledException>(() => provider.Find("MaKieu = 5 OR TenKieu = 'Abc'"));
			Assert.Equal("dbo.KieuSapXep_Find", sent.CommandText);
			// OR in the clause sets @SearchUsingOR. Values arrive as strings, with the TenKieu
			// value lowercased, and columns not named stay DBNull.
			Assert.Equal(true, sent.Parameters["@SearchUsingOR"].Value);
			Assert.Equal("5", sent.Parameters["@MaKieu"].Value);
			Assert.Equal("abc", sent.Parameters["@TenKieu"].Value);
			Assert.Equal(DBNull.Value, sent.Parameters["@TrangThai"].Value);
			Assert.Throws<OperationCanceledException>(() => provider.Find("MaKieu=5 AND TrangThai = 1"));
			// An AND clause, with no spaces around its first equals sign, clears the flag again.
			Assert.Equal(false, sent.Parameters["@SearchUsingOR"].Value);
		}

		[Fact]
		public void FilterAndSortBuildersWriteTheirSql()
		{
			SqlFilterBuilder<ThietBiColumn> text = new SqlFilterBuilder<ThietBiColumn>(false, false);
			text.AppendEquals(ThietBiColumn.TenThietBi, "Máy 'A'").BeginGroup().AppendIn(ThietBiColumn.MaPhong, "1", "2").AppendIsNull(ThietBiColumn.TenThietBi).EndGroup();
			// The builder joins its terms with OR. The quote in the value is doubled and the
			// literal gets an N prefix.
			Assert.Equal("[TenThietBi] = N'Máy ''A''' OR ([MaPhong] IN (1, 2) OR [TenThietBi] IS NULL)", text.ToString());
			// A non-numeric value for MaPhong makes the builder throw instead of writing it into
			// the SQL.
			Assert.ThrowsAny<Exception>(() => text.AppendEquals(ThietBiColumn.MaPhong, "1 OR 1=1"));

			ParameterizedSqlFilterBuilder<ThoiKhoaBieuColumn> parameters = new ParameterizedSqlFilterBuilder<ThoiKhoaBieuColumn>(true);
			parameters.AppendEquals(ThoiKhoaBieuColumn.MaLopHp, "l1").AppendRange(ThoiKhoaBieuColumn.TuTiet, "1", "3");
			SqlFilterParameterCollection filter = parameters.GetParameters();
			// Equality compares UPPER of both sides, and values become @ParamN placeholders
			// numbered in the order they were appended.
			Assert.Equal("UPPER([MaLopHP]) = UPPER(@Param0) AND [TuTiet] BETWEEN @Param1 AND @Param2", filter.FilterExpression);
			Assert.Equal(DbType.AnsiString, filter[0].DbType);
			// The range end "3" comes back as the int 3.
			Assert.Equal(3, filter[2].GetValue());

			DbCommand command = StoredProcedureProvider.GetCommandWrapper(new SqlDatabase(NoServer), "dbo.ThoiKhoaBieu_Find_Dynamic", typeof(ThoiKhoaBieuColumn), filter, "", 10, 5);
			// With page arguments 10 and 5, the command pages with OFFSET/FETCH ordered by [MaTKB]
			// and adds a COUNT(*) query over the same filter.
			Assert.Equal("SELECT * FROM [dbo].[ThoiKhoaBieu] WHERE " + filter.FilterExpression + " ORDER BY [MaTKB] OFFSET @PageLowerBound ROWS FETCH NEXT @PageSize ROWS ONLY;"
				+ " SELECT COUNT(*) FROM [dbo].[ThoiKhoaBieu] WHERE " + filter.FilterExpression, command.CommandText);

			SqlSortBuilder<ThoiKhoaBieuColumn> sort = new SqlSortBuilder<ThoiKhoaBieuColumn>();
			Assert.Equal("[MaLopHP] ASC, [TuTiet] DESC", sort.AppendASC(ThoiKhoaBieuColumn.MaLopHp).AppendDESC(ThoiKhoaBieuColumn.TuTiet).ToString());
		}

		[Fact]
		public void FillTracksEntitiesUnderTheKeyEntityLocatorBuilds()
		{
			int id = new Random().Next(1000000, int.MaxValue);
			// Fill must track each entity under the key EntityLocator builds from its primary key,
			// so locating by that key returns the very same instance.
			LienHe lienHe = LienHeProviderBaseCore.Fill(Reader(id, "t", null, "CB1", DateTime.Today, true), new TList<LienHe>(), 0, 1)[0];
			Assert.Equal("t", lienHe.TieuDe);
			Assert.Same(lienHe, EntityManager.LocateEntity<LienHe>(EntityLocator.ConstructKeyFromPkItems(typeof(LienHe), id), true));

			LoaiTinhTrang loai = LoaiTinhTrangProviderBaseCore.Fill(Reader(id, "Hỏng"), new TList<LoaiTinhTrang>(), 0, 1)[0];
			Assert.Same(loai, EntityManager.LocateEntity<LoaiTinhTrang>(EntityLocator.ConstructKeyFromPkItems(typeof(LoaiTinhTrang), id), true));

			string maCanBo = "T" + id;
			// CanBo's key is a string, and the lookup uses that same string.
			CanBo canBo = CanBoProviderBaseCore.Fill(Reader(maCanBo, "u", "m", null, DateTime.Today, 1), new TList<CanBo>(), 0, 1)[0];
			Assert.Same(canBo, EntityManager.LocateEntity<CanBo>(EntityLocator.ConstructKeyFromPkItems(typeof(CanBo), maCanBo), true));
		}

		/// <summary>A reader over one row holding the values (null as DBNull).</summary>
		private static IDataReader Reader(params object[] values)
		{
			DataTable table = new DataTable();
			foreach (object value in values)
				table.Columns.Add("c" + table.Columns.Count, value == null ? typeof(string) : value.GetType());
			table.Rows.Add(Array.ConvertAll(values, v => v ?? DBNull.Value));
			return table.CreateDataReader();
		}
	}
}
