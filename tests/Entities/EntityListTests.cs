/*
 * Checks how TList tracks the removal of stored and new items, and how EntityManager shares one
 * tracked instance per key until that instance changes.
 */
using QLTB.Entities;
using Xunit;

namespace QLTB.Tests.Entities
{
	/// <summary>
	/// The entity list and the tracking the data layer fills it through.
	/// </summary>
	public class EntityListTests
	{
		[Fact]
		public void RemoveKeepsStoredItemsAsDeleted()
		{
			TList<LoaiTinhTrang> list = new TList<LoaiTinhTrang>();
			LoaiTinhTrang stored = new LoaiTinhTrang { MaLoaiTinhTrang = 1 };
			stored.AcceptChanges();
			LoaiTinhTrang added = new LoaiTinhTrang();
			list.Add(stored);
			list.Add(added);
			Assert.Same(list, stored.ParentCollection);

			// The accepted item moves to DeletedItems and is marked deleted; the never-stored item
			// just disappears.
			list.Remove(stored);
			list.Remove(added);
			Assert.Empty(list);
			Assert.Equal(new[] { stored }, list.DeletedItems);
			Assert.True(stored.IsDeleted);

			// Clone copies the deleted items as new objects that keep their deleted state.
			TList<LoaiTinhTrang> copy = (TList<LoaiTinhTrang>)list.Clone();
			Assert.NotSame(stored, copy.DeletedItems[0]);
			Assert.True(copy.DeletedItems[0].IsDeleted);
		}

		[Fact]
		public void TrackedEntityIsSharedUntilItChanges()
		{
			LienHe first = EntityManager.LocateOrCreate<LienHe>("LienHe|41", "LienHe", typeof(EntityFactory), true);
			first.MaLienHe = 41;
			first.AcceptChanges();
			Assert.Same(first, EntityManager.LocateOrCreate<LienHe>("LienHe|41", "LienHe", typeof(EntityFactory), true));
			Assert.Same(first, EntityManager.LocateEntity<LienHe>(EntityLocator.ConstructKeyFromPkItems(typeof(LienHe), 41), true));
			// With false as the last argument, the lookup returns null even for a key that is
			// tracked.
			Assert.Null(EntityManager.LocateEntity<LienHe>("LienHe|41", false));

			// Changing a property untracks the entity, so lookups no longer find it and
			// LocateOrCreate makes a new object.
			first.TieuDe = "Moi";
			Assert.False(first.IsEntityTracked);
			Assert.Null(EntityManager.LocateEntity<LienHe>("LienHe|41", true));
			Assert.NotSame(first, EntityManager.LocateOrCreate<LienHe>("LienHe|41", "LienHe", null, false));
		}
	}
}
