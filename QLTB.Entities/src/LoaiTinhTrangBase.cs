/*
 * Holds one kind of fault (LoaiTinhTrang) a repair report names, with the reports of that
 * kind.
 * The values and the EntityState live together in one data object, so AcceptChanges keeps a
 * copy of it and CancelChanges puts that copy back. Every column setter skips an equal value,
 * moves Unchanged to Changed and tells the owning list and the listeners.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using QLTB.Entities.Validation;

namespace QLTB.Entities
{
	/// <summary>
	/// The base class of <see cref="LoaiTinhTrang"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class LoaiTinhTrangBase : EntityBase, ILoaiTinhTrang, IEntityId<LoaiTinhTrangKey>, ICloneable, ICloneableEx
	{
		private LoaiTinhTrangEntityData entityData = new LoaiTinhTrangEntityData();

		/// <summary>
		/// The values as of the last AcceptChanges; null before it.
		/// </summary>
		private LoaiTinhTrangEntityData _originalData;

		private string entityTrackingKey;
		private LoaiTinhTrangKey _entityId;

		[NonSerialized]
		private TList<LoaiTinhTrang> parentCollection;

		#region Properties

		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[DataObjectField(true, true, false)]
		public virtual int MaLoaiTinhTrang
		{
			get { return entityData.MaLoaiTinhTrang; }
			set
			{
				if (SetColumn(ref entityData.MaLoaiTinhTrang, value, "MaLoaiTinhTrang"))
					EntityId.MaLoaiTinhTrang = value;
			}
		}

		/// <summary>
		/// The kind's name.
		/// </summary>
		[DataObjectField(false, false, true, 100)]
		public virtual string TenLoaiTinhTrang
		{
			get { return entityData.TenLoaiTinhTrang; }
			set { SetColumn(ref entityData.TenLoaiTinhTrang, value, "TenLoaiTinhTrang"); }
		}

		/// <summary>
		/// The repair reports of this kind (HoatDongSuaChua.MaLoaiTinhTrang = MaLoaiTinhTrang), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual TList<HoatDongSuaChua> HoatDongSuaChuaCollection
		{
			get { return entityData.HoatDongSuaChuaCollection; }
			set { entityData.HoatDongSuaChuaCollection = value; }
		}

		/// <summary>
		/// Stores a column value: an equal value is ignored; otherwise a tracked, stored entity stops
		/// being tracked (unless changed entities are tracked), Unchanged becomes Changed, and the
		/// owning list and the PropertyChanged listeners are told. Returns whether the value changed.
		/// </summary>
		private bool SetColumn<TValue>(ref TValue field, TValue value, string propertyName)
		{
			if (Equals(field, value))
				return false;
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			field = value;
			if (EntityState == EntityState.Unchanged)
				EntityState = EntityState.Changed;
			if (!SuppressEntityEvents && parentCollection != null)
				parentCollection.EntityChanged(this as LoaiTinhTrang);
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion

		/// <summary>
		/// Required columns must not be null, and text columns must fit their length.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TenLoaiTinhTrang", "Ten Loai Tinh Trang", 100));
		}

		#region Entity members

		/// <summary>
		/// The table the entity stands for.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "LoaiTinhTrang"; }
		}

		/// <summary>
		/// The table's columns, in table order.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "MaLoaiTinhTrang", "TenLoaiTinhTrang" }; }
		}

		/// <summary>
		/// The state of the entity; it is kept with the values.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <summary>
		/// The tracking key, e.g. "LoaiTinhTrang|5"; built on first read from MaLoaiTinhTrang. Null is ignored.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(typeof(LoaiTinhTrang), MaLoaiTinhTrang);
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		/// The entity's key, bound to it: setting the key's MaLoaiTinhTrang sets the entity's.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual LoaiTinhTrangKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new LoaiTinhTrangKey(this);
				return _entityId;
			}
			set
			{
				if (value != null)
					value.Entity = this;
				_entityId = value;
			}
		}

		/// <summary>
		/// The <see cref="TList{T}"/> holding the entity; anything else is kept as null.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<LoaiTinhTrang>; }
		}

		/// <summary>
		/// Marks the values as stored and keeps a copy of them for <see cref="CancelChanges"/>.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = entityData.Clone(null);
		}

		/// <summary>
		/// Puts back the values and state of the last AcceptChanges; without one the entity becomes
		/// blank and Added.
		/// </summary>
		public override void CancelChanges()
		{
			entityData = (_originalData != null) ? _originalData.Clone(null) : new LoaiTinhTrangEntityData();
		}

		#endregion

		#region Copy

		/// <summary>
		/// Copies the entity: its values, state and related entities. An object already copied in this
		/// copy (held in existingCopies) is reused, so shared and circular links are copied once.
		/// </summary>
		protected virtual LoaiTinhTrang Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			LoaiTinhTrang copy = new LoaiTinhTrang();
			existingCopies.Add(this, copy);
			copy.entityData = entityData.Clone(existingCopies);
			return copy;
		}

		/// <summary>
		/// Returns a copy of the entity and of its related entities.
		/// </summary>
		public virtual LoaiTinhTrang Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Returns a copy of the entity, as <see cref="Copy()"/> does.
		/// </summary>
		public object Clone()
		{
			return Copy(null);
		}

		/// <summary>
		/// Returns a copy of the entity within a larger copy (see <see cref="Copy(IDictionary)"/>).
		/// </summary>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Returns a copy made by serialization; listeners and the owning list are not carried over.
		/// </summary>
		public virtual LoaiTinhTrang DeepCopy()
		{
			return EntityHelper.Clone<LoaiTinhTrang>(this as LoaiTinhTrang);
		}

		/// <summary>
		/// Returns the copy of x within the copy that existingCopies belongs to, making it if needed.
		/// </summary>
		private static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			if (existingCopies.Contains(x))
				return existingCopies[x];
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);
			return ((ICloneable)x).Clone();
		}

		#endregion

		/// <summary>
		/// The values and state of one LoaiTinhTrang.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class LoaiTinhTrangEntityData
		{
			/// <summary>A new entity is to be inserted.</summary>
			public EntityState EntityState = EntityState.Added;
			public int MaLoaiTinhTrang;
			public string TenLoaiTinhTrang;
			public TList<HoatDongSuaChua> HoatDongSuaChuaCollection = new TList<HoatDongSuaChua>();

			/// <summary>
			/// Returns a copy of the values. The related entities are copied through existingCopies, or
			/// shared when it is null (a snapshot of the values).
			/// </summary>
			public LoaiTinhTrangEntityData Clone(IDictionary existingCopies)
			{
				LoaiTinhTrangEntityData copy = (LoaiTinhTrangEntityData)MemberwiseClone();
				if (existingCopies != null)
				{
					copy.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>)MakeCopyOf(HoatDongSuaChuaCollection, existingCopies);
				}
				return copy;
			}
		}
	}
}
