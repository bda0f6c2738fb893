/*
 * The list the data layer fills with entities and the relation properties hold. It is a
 * BindingList, so bound controls hear about added, removed and changed items. Each item knows
 * its list through ParentCollection and reports its changes through EntityChanged. An item that
 * is already stored and is removed is marked to be deleted and kept in DeletedItems, so that a
 * save can delete its row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace QLTB.Entities
{
	/// <summary>
	/// A list of entities of one type.
	/// </summary>
	[Serializable]
	public class TList<T> : BindingList<T>, ICloneable, ICloneableEx where T : IEntity
	{
		private List<T> deletedItems = new List<T>();

		/// <summary>
		/// The stored items removed from the list, marked to be deleted by the next save.
		/// </summary>
		public List<T> DeletedItems
		{
			get { return deletedItems; }
		}

		/// <summary>
		/// Whether every item in the list is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				foreach (T item in this)
				{
					if (!item.IsValid)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Called by an item when one of its columns has changed: tells the list's listeners.
		/// </summary>
		public void EntityChanged(T item)
		{
			int index = IndexOf(item);
			if (index >= 0)
				ResetItem(index);
		}

		/// <summary>
		/// Adds the item and makes this list its parent.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			if (item != null)
				item.ParentCollection = this;
			base.InsertItem(index, item);
		}

		/// <summary>
		/// Removes the item; one already stored is marked to be deleted and kept in
		/// <see cref="DeletedItems"/>.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			T item = this[index];
			if (item != null && !item.IsNew)
			{
				item.MarkToDelete();
				deletedItems.Add(item);
			}
			base.RemoveItem(index);
		}

		/// <summary>
		/// Returns a copy of the list holding copies of its items.
		/// </summary>
		public object Clone()
		{
			return Clone(new Hashtable());
		}

		/// <summary>
		/// Returns a copy of the list holding copies of its items and deleted items; an item
		/// already copied in this copy (in existingCopies) is reused.
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			if (existingCopies.Contains(this))
				return existingCopies[this];
			TList<T> copy = new TList<T>();
			existingCopies.Add(this, copy);
			foreach (T item in this)
				copy.Add(CopyOf(item, existingCopies));
			foreach (T item in deletedItems)
				copy.deletedItems.Add(CopyOf(item, existingCopies));
			return copy;
		}

		private static T CopyOf(T item, IDictionary existingCopies)
		{
			if (item == null)
				return item;
			if (existingCopies.Contains(item))
				return (T)existingCopies[item];
			if (item is ICloneableEx)
				return (T)((ICloneableEx)item).Clone(existingCopies);
			return (T)((ICloneable)item).Clone();
		}
	}
}
