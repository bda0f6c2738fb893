/*
 * Walks an entity's state from new through added, accepted, unchanged, changed and deleted, checks
 * that CancelChanges restores the accepted values, and checks how the rules set IsValid and Error.
 */
using System;
using QLTB.Entities;
using Xunit;

namespace QLTB.Tests.Entities
{
	/// <summary>
	/// State and validation, through a generated entity (CauHinhMail) and a written one (KieuSapXep).
	/// </summary>
	public class EntityStateTests
	{
		[Fact]
		public void StateFollowsLoadChangeAndDelete()
		{
			CauHinhMail mail = new CauHinhMail();
			CheckStates(mail, v => mail.TenMail = v);
			KieuSapXep kieu = new KieuSapXep();
			CheckStates(kieu, v => kieu.TenKieu = v);
		}

		private static void CheckStates(EntityBaseCore entity, Action<string> set)
		{
			// The steps must run in this order, because each one expects the state that the step
			// before left.
			Assert.True(entity.IsNew);
			set("a");
			Assert.Equal(EntityState.Added, entity.EntityState);

			entity.AcceptChanges();
			Assert.False(entity.IsDirty);
			set("a");
			// After AcceptChanges, setting the value already held leaves the entity Unchanged;
			// only a different value makes it Changed.
			Assert.Equal(EntityState.Unchanged, entity.EntityState);
			set("b");
			Assert.Equal(EntityState.Changed, entity.EntityState);

			entity.MarkToDelete();
			Assert.True(entity.IsDeleted);
		}

		[Fact]
		public void CancelPutsBackTheAcceptedValues()
		{
			KieuSapXep kieu = new KieuSapXep();
			kieu.TenKieu = "Hai day";
			kieu.AcceptChanges();
			string changed = null;
			// Records the name of the last property raised.
			kieu.PropertyChanged += (s, e) => changed = e.PropertyName;

			kieu.TenKieu = "Ba day";
			Assert.Equal("TenKieu", changed);
			kieu.CancelChanges();
			Assert.Equal("Hai day", kieu.TenKieu);
			Assert.Equal(EntityState.Unchanged, kieu.EntityState);
		}

		[Fact]
		public void RulesGiveValidityAndError()
		{
			CauHinhMail mail = new CauHinhMail();
			mail.TenMail = "a@b.vn";
			mail.MatKhau = "x";
			Assert.True(mail.IsValid);
			Assert.Equal(string.Empty, mail.Error);

			mail.TenMail = null;
			mail.MatKhau = new string('x', 101);
			Assert.False(mail.IsValid);
			// Error joins the messages of the broken rules with a newline and is empty when none
			// are broken; 101 characters breaks the 100-character limit.
			Assert.Equal("Ten Mail cannot be null." + Environment.NewLine
				+ "Mat Khau cannot be longer than 100 characters.", mail.Error);

			LienHe lienHe = new LienHe();
			Assert.True(lienHe.IsValid);
			lienHe.MaCanBo = null;
			TList<LienHe> list = new TList<LienHe>();
			list.Add(lienHe);
			// A new LienHe is valid, but a null MaCanBo makes it invalid, and one invalid item
			// makes the whole list invalid.
			Assert.False(list.IsValid);
		}
	}
}
