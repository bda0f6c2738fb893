/*
 * Holds one course section (LopHocPhan): its code, name and lecturer, with its grade sheet
 * rows and timetable entries. The code is the key and is given by the user, so the code the row is
 * stored under is kept apart in OriginalMaLopHp: an update finds the row by it.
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
	/// The base class of <see cref="LopHocPhan"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class LopHocPhanBase : EntityBase, ILopHocPhan, IEntityId<LopHocPhanKey>, ICloneable, ICloneableEx
	{
		private LopHocPhanEntityData entityData = new LopHocPhanEntityData();

		/// <summary>
		/// The values as of the last AcceptChanges; null before it.
		/// </summary>
		private LopHocPhanEntityData _originalData;

		private string entityTrackingKey;
		private LopHocPhanKey _entityId;

		[NonSerialized]
		private TList<LopHocPhan> parentCollection;

		#region Properties

		/// <summary>
		/// The section's code, the key.
		/// </summary>
		[DataObjectField(true, false, false, 12)]
		public virtual string MaLopHp
		{
			get { return entityData.MaLopHp; }
			set
			{
				if (SetColumn(ref entityData.MaLopHp, value, "MaLopHp"))
					EntityId.MaLopHp = value;
			}
		}

		/// <summary>
		/// The MaLopHp the row is stored under; the data layer sets it when it reads or saves the row.
		/// </summary>
		[Browsable(false)]
		public virtual string OriginalMaLopHp
		{
			get { return entityData.OriginalMaLopHp; }
			set { entityData.OriginalMaLopHp = value; }
		}

		/// <summary>
		/// The section's name.
		/// </summary>
		[DataObjectField(false, false, true, 100)]
		public virtual string TenLopHp
		{
			get { return entityData.TenLopHp; }
			set { SetColumn(ref entityData.TenLopHp, value, "TenLopHp"); }
		}

		/// <summary>
		/// The lecturer's staff code, required.
		/// </summary>
		[DataObjectField(false, false, false, 12)]
		public virtual string MaCanBo
		{
			get { return entityData.MaCanBo; }
			set { SetColumn(ref entityData.MaCanBo, value, "MaCanBo"); }
		}

		/// <summary>
		/// The grade sheet rows of this section (BangDiem.MaLopHp = MaLopHp), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual TList<BangDiem> BangDiemCollection
		{
			get { return entityData.BangDiemCollection; }
			set { entityData.BangDiemCollection = value; }
		}

		/// <summary>
		/// The timetable entries of this section (ThoiKhoaBieu.MaLopHp = MaLopHp), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual TList<ThoiKhoaBieu> ThoiKhoaBieuCollection
		{
			get { return entityData.ThoiKhoaBieuCollection; }
			set { entityData.ThoiKhoaBieuCollection = value; }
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
				parentCollection.EntityChanged(this as LopHocPhan);
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion

		/// <summary>
		/// Required columns must not be null, and text columns must fit their length.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaLopHp", "Ma Lop Hp"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaLopHp", "Ma Lop Hp", 12));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TenLopHp", "Ten Lop Hp", 100));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaCanBo", "Ma Can Bo"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaCanBo", "Ma Can Bo", 12));
		}

		#region Entity members

		/// <summary>
		/// The table the entity stands for.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "LopHocPhan"; }
		}

		/// <summary>
		/// The table's columns, in table order.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "MaLopHp", "TenLopHp", "MaCanBo" }; }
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
		/// The tracking key, e.g. "LopHocPhan|5"; built on first read from MaLopHp. Null is ignored.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(typeof(LopHocPhan), MaLopHp);
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		/// The entity's key, bound to it: setting the key's MaLopHp sets the entity's.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual LopHocPhanKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new LopHocPhanKey(this);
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
			set { parentCollection = value as TList<LopHocPhan>; }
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
			entityData = (_originalData != null) ? _originalData.Clone(null) : new LopHocPhanEntityData();
		}

		#endregion

		#region Copy

		/// <summary>
		/// Copies the entity: its values, state and related entities. An object already copied in this
		/// copy (held in existingCopies) is reused, so shared and circular links are copied once.
		/// </summary>
		protected virtual LopHocPhan Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			LopHocPhan copy = new LopHocPhan();
			existingCopies.Add(this, copy);
			copy.entityData = entityData.Clone(existingCopies);
			return copy;
		}

		/// <summary>
		/// Returns a copy of the entity and of its related entities.
		/// </summary>
		public virtual LopHocPhan Copy()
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
		public virtual LopHocPhan DeepCopy()
		{
			return EntityHelper.Clone<LopHocPhan>(this as LopHocPhan);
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
		/// The values and state of one LopHocPhan.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class LopHocPhanEntityData
		{
			/// <summary>A new entity is to be inserted.</summary>
			public EntityState EntityState = EntityState.Added;
			public string MaLopHp = string.Empty;
			public string OriginalMaLopHp;
			public string TenLopHp;
			public string MaCanBo = string.Empty;
			public TList<BangDiem> BangDiemCollection = new TList<BangDiem>();
			public TList<ThoiKhoaBieu> ThoiKhoaBieuCollection = new TList<ThoiKhoaBieu>();

			/// <summary>
			/// Returns a copy of the values. The related entities are copied through existingCopies, or
			/// shared when it is null (a snapshot of the values).
			/// </summary>
			public LopHocPhanEntityData Clone(IDictionary existingCopies)
			{
				LopHocPhanEntityData copy = (LopHocPhanEntityData)MemberwiseClone();
				if (existingCopies != null)
				{
					copy.BangDiemCollection = (TList<BangDiem>)MakeCopyOf(BangDiemCollection, existingCopies);
					copy.ThoiKhoaBieuCollection = (TList<ThoiKhoaBieu>)MakeCopyOf(ThoiKhoaBieuCollection, existingCopies);
				}
				return copy;
			}
		}
	}
}
