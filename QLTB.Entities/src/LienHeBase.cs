/*
 * Holds one message (LienHe) a staff member sends to the administrator: title, content,
 * sender, date and whether it has been answered, with the sender and the reply (GiaiDap).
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
	/// The base class of <see cref="LienHe"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class LienHeBase : EntityBase, ILienHe, IEntityId<LienHeKey>, ICloneable, ICloneableEx
	{
		private LienHeEntityData entityData = new LienHeEntityData();

		/// <summary>
		/// The values as of the last AcceptChanges; null before it.
		/// </summary>
		private LienHeEntityData _originalData;

		private string entityTrackingKey;
		private LienHeKey _entityId;

		[NonSerialized]
		private TList<LienHe> parentCollection;

		#region Properties

		/// <summary>
		/// Identity key assigned by the database; the reply reuses it as its key.
		/// </summary>
		[DataObjectField(true, true, false)]
		public virtual int MaLienHe
		{
			get { return entityData.MaLienHe; }
			set
			{
				if (SetColumn(ref entityData.MaLienHe, value, "MaLienHe"))
					EntityId.MaLienHe = value;
			}
		}

		/// <summary>
		/// The message's title.
		/// </summary>
		[DataObjectField(false, false, true, 100)]
		public virtual string TieuDe
		{
			get { return entityData.TieuDe; }
			set { SetColumn(ref entityData.TieuDe, value, "TieuDe"); }
		}

		/// <summary>
		/// The message's text.
		/// </summary>
		[DataObjectField(false, false, true, 500)]
		public virtual string NoiDung
		{
			get { return entityData.NoiDung; }
			set { SetColumn(ref entityData.NoiDung, value, "NoiDung"); }
		}

		/// <summary>
		/// The sender's staff code, required.
		/// </summary>
		[DataObjectField(false, false, false, 12)]
		public virtual string MaCanBo
		{
			get { return entityData.MaCanBo; }
			set { SetColumn(ref entityData.MaCanBo, value, "MaCanBo"); }
		}

		/// <summary>
		/// When the message was sent.
		/// </summary>
		[DataObjectField(false, false, false)]
		public virtual DateTime NgayCapNhat
		{
			get { return entityData.NgayCapNhat; }
			set { SetColumn(ref entityData.NgayCapNhat, value, "NgayCapNhat"); }
		}

		/// <summary>
		/// Whether the message has been answered.
		/// </summary>
		[DataObjectField(false, false, false)]
		public virtual bool TrangThai
		{
			get { return entityData.TrangThai; }
			set { SetColumn(ref entityData.TrangThai, value, "TrangThai"); }
		}

		/// <summary>
		/// The sender (CanBo.MaCanBo = MaCanBo), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual CanBo MaCanBoSource
		{
			get { return entityData.MaCanBoSource; }
			set { entityData.MaCanBoSource = value; }
		}

		/// <summary>
		/// The reply (GiaiDap.MaLienHe = MaLienHe), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual GiaiDap GiaiDap
		{
			get { return entityData.GiaiDap; }
			set { entityData.GiaiDap = value; }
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
				parentCollection.EntityChanged(this as LienHe);
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion

		/// <summary>
		/// Required columns must not be null, and text columns must fit their length.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TieuDe", "Tieu De", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("NoiDung", "Noi Dung", 500));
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
			get { return "LienHe"; }
		}

		/// <summary>
		/// The table's columns, in table order.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "MaLienHe", "TieuDe", "NoiDung", "MaCanBo", "NgayCapNhat", "TrangThai" }; }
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
		/// The tracking key, e.g. "LienHe|5"; built on first read from MaLienHe. Null is ignored.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(typeof(LienHe), MaLienHe);
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		/// The entity's key, bound to it: setting the key's MaLienHe sets the entity's.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual LienHeKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new LienHeKey(this);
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
			set { parentCollection = value as TList<LienHe>; }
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
			entityData = (_originalData != null) ? _originalData.Clone(null) : new LienHeEntityData();
		}

		#endregion

		#region Copy

		/// <summary>
		/// Copies the entity: its values, state and related entities. An object already copied in this
		/// copy (held in existingCopies) is reused, so shared and circular links are copied once.
		/// </summary>
		protected virtual LienHe Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			LienHe copy = new LienHe();
			existingCopies.Add(this, copy);
			copy.entityData = entityData.Clone(existingCopies);
			return copy;
		}

		/// <summary>
		/// Returns a copy of the entity and of its related entities.
		/// </summary>
		public virtual LienHe Copy()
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
		public virtual LienHe DeepCopy()
		{
			return EntityHelper.Clone<LienHe>(this as LienHe);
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
		/// The values and state of one LienHe.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class LienHeEntityData
		{
			/// <summary>A new entity is to be inserted.</summary>
			public EntityState EntityState = EntityState.Added;
			public int MaLienHe;
			public string TieuDe;
			public string NoiDung;
			public string MaCanBo = string.Empty;
			public DateTime NgayCapNhat;
			public bool TrangThai;
			public CanBo MaCanBoSource;
			public GiaiDap GiaiDap;

			/// <summary>
			/// Returns a copy of the values. The related entities are copied through existingCopies, or
			/// shared when it is null (a snapshot of the values).
			/// </summary>
			public LienHeEntityData Clone(IDictionary existingCopies)
			{
				LienHeEntityData copy = (LienHeEntityData)MemberwiseClone();
				if (existingCopies != null)
				{
					copy.MaCanBoSource = (CanBo)MakeCopyOf(MaCanBoSource, existingCopies);
					copy.GiaiDap = (GiaiDap)MakeCopyOf(GiaiDap, existingCopies);
				}
				return copy;
			}
		}
	}
}
