/*
 * Tests the site's library example page through WebClient against the running site and the shared
 * database. Each test inserts its own room or software rows through DataRepository, then checks
 * the grid rows, pager links and repeater markup that the page renders. One test builds the
 * repeater directly instead, calling the same method a postback would.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using QLTB.Data;
using QLTB.Entities;
using QLTB.Tests.Data;
using QLTB.Tests.Site;
using QLTB.Web.UI;
using Xunit;

namespace QLTB.Tests.Web
{
	/// <summary>
	/// The web library (005) through its example page on the started site: a ThietBiDataSource
	/// under a GridView of 3 rows a page (?m= picks the select method; txtMaPhong feeds its
	/// ThietBiFilters), and a PhanMemRepeater over a PhanMemDataSource (GetAll); the repeater also
	/// rebuilt alone, as on a postback.
	/// </summary>
	public class ThuVienWebTests
	{
		const string Page = "/ViDu/ThuVienWeb.aspx";

		/// <summary>A room with devices at positions 1..n, those at the positions in off not in use.</summary>
		static TList<ThietBi> NewRoom(int n, params int[] off)
		{
			// Each call creates a fresh room, so no test sees another test's devices in its own
			// room.
			PhongHoc phong = ProviderTests.NewPhongHoc(ProviderTests.NewCanBo());
			TList<ThietBi> devices = new TList<ThietBi>();
			for (int viTri = 1; viTri <= n; viTri++)
			{
				ThietBi device = new ThietBi { TenThietBi = "Máy " + viTri, MaPhong = phong.MaPhong, ViTri = viTri, NgaySuDung = DateTime.Today, TrangThai = !off.Contains(viTri) };
				DataRepository.ThietBiProvider.Insert(device);
				devices.Add(device);
			}
			return devices;
		}

		/// <summary>The grid's rows as MaThietBi:ViTri.</summary>
		static string[] Rows(WebClient web)
		{
			// Reads the first and third cells of each row that has three adjacent cells with
			// numbers in the first and third.
			return Regex.Matches(web.Html, "<td>(\\d+)</td><td>[^<]*</td><td>(\\d+)</td>").Cast<Match>()
				.Select(m => m.Groups[1].Value + ":" + m.Groups[2].Value).ToArray();
		}

		static string[] Expected(TList<ThietBi> devices, params int[] positions)
		{
			// Positions start at 1, so position p is devices[p - 1].
			return positions.Select(p => devices[p - 1].MaThietBi + ":" + p).ToArray();
		}

		/// <summary>The page with txtMaPhong set to the room and posted.</summary>
		static WebClient Filter(string query, TList<ThietBi> room)
		{
			WebClient web = new WebClient();
			web.Get(Page + query);
			web.Set("txtMaPhong", room[0].MaPhong.ToString());
			web.Click("btnLoc");
			return web;
		}

		[Fact]
		public void GetPagedTakesTheWhereClauseTheOrderAndThePageAndGivesTheTotal()
		{
			// Six devices with position 2 not in use. The first page expects 6, 5 and 4: off
			// devices are dropped and ViTri descends. The 5 rows left fill two pages of 3, hence
			// Page$2 but no Page$3.
			TList<ThietBi> room = NewRoom(6, 2);
			WebClient web = Filter("", room);
			Assert.Equal(Expected(room, 6, 5, 4), Rows(web));
			Assert.Contains("Page$2", web.Html);
			Assert.DoesNotContain("Page$3", web.Html);

			// The second page holds the remaining 3 and 1.
			web.PostBack("gvThietBi", "Page$2");
			Assert.Equal(Expected(room, 3, 1), Rows(web));
		}

		[Fact]
		public void AThietBiFilterInASqlParameterNarrowsFind()
		{
			// With Find, the device at position 2 that is not in use still appears: 4 rows, so 3
			// on the first page and 1 on the second.
			TList<ThietBi> room = NewRoom(4, 2);
			WebClient web = Filter("?m=Find", room);
			Assert.Equal(Expected(room, 4, 3, 2), Rows(web));
			web.PostBack("gvThietBi", "Page$2");
			Assert.Equal(Expected(room, 1), Rows(web));

			// Without the room filter, Find covers the whole table, which holds at least this
			// room's 4 devices and so spans more than one page.
			web.Get(Page + "?m=Find");
			Assert.Contains("Page$2", web.Html);
		}

		[Fact]
		public void GetByKeyAndByRoom()
		{
			TList<ThietBi> room = NewRoom(4);
			WebClient web = new WebClient();
			// room[1] is the device at position 2.
			web.Get(Page + "?m=Get&id=" + room[1].MaThietBi);
			Assert.Equal(Expected(room, 2), Rows(web));
			web.Get(Page + "?m=GetByMaThietBi&id=" + room[2].MaThietBi);
			Assert.Equal(Expected(room, 3), Rows(web));
			web.Get(Page + "?m=GetByMaPhong&phong=" + room[0].MaPhong);
			// By room the order is ascending, and the fourth device falls onto page 2.
			Assert.Equal(Expected(room, 1, 2, 3), Rows(web));
			web.PostBack("gvThietBi", "Page$2");
			Assert.Equal(Expected(room, 4), Rows(web));

			// No device has key 0, so the grid shows only its empty text.
			web.Get(Page + "?m=Get&id=0");
			Assert.Empty(Rows(web));
			Assert.Contains("Không có thiết bị nào.", web.Html);
		}

		/// <summary>A PhanMemRepeater rebuilt as on a postback: CompositeDataBoundControl passes the stored item count, unbound.</summary>
		class PostedRepeater : PhanMemRepeater
		{
			public int Rebuild(int items)
			{
				// Marks the children as created, so that a later EnsureChildControls does not
				// rebuild them. A non-binding call with an array of that many nulls then returns
				// the number of items created.
				ChildControlsCreated = true;
				return CreateChildControls(new object[items], false);
			}
		}

		[Fact]
		public void APostbackRebuildsTheRepeaterItemsSoTheirControlsRaiseEvents()
		{
			// Every item built from this template holds one Button with ID cmdChon.
			PostedRepeater repeater = new PostedRepeater { ItemTemplate = new CompiledTemplateBuilder(item => item.Controls.Add(new Button { ID = "cmdChon" })) };
			Assert.Equal(2, repeater.Rebuild(2));
			Assert.Equal(2, repeater.Controls.Cast<Control>().Count(item => item.FindControl("cmdChon") != null));
		}

		[Fact]
		public void TheRepeaterRendersItsTemplatesForEachRow()
		{
			// A unique name, so the three inserted rows can be found among existing data.
			string ten = "PM" + Guid.NewGuid().ToString("N").Substring(0, 8);
			for (int i = 1; i <= 3; i++)
				DataRepository.PhanMemProvider.Insert(new PhanMem { TenPhanMem = ten, DungLuong = i + " GB" });
			WebClient web = new WebClient();
			web.Get(Page);

			Match list = Regex.Match(web.Html, "<ul id=\"phanmem\">(.*?)</ul>", RegexOptions.Singleline);
			Assert.Single(Regex.Matches(web.Html, "<ul id=\"phanmem\">").Cast<Match>());
			string[] classes = Regex.Matches(list.Groups[1].Value, "<li class=\"(\\w+)\">").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
			// One li per PhanMem row in the table: the page lists GetAll, not only the rows
			// inserted here.
			Assert.Equal(DataRepository.PhanMemProvider.GetAll().Count, classes.Length);
			// Classes alternate, starting with "item": item, alt, item, and so on.
			Assert.Equal(classes.Select((c, i) => i % 2 == 0 ? "item" : "alt"), classes);
			for (int i = 1; i <= 3; i++)
				Assert.Contains(ten + " (" + i + " GB)</li>", list.Groups[1].Value);
		}
	}
}
