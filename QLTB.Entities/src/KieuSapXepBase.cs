/*
 * Holds one room layout type (KieuSapXep): its key, name and whether it is in use, with the
 * rooms laid out that way.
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
	/// The base class of <see cref="KieuSapXep"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class KieuSapXepBase : EntityBase, IKieuSapXep, IEntityId<KieuSapXepKey>, ICloneable, ICloneableEx, IDisposable
	{
		private KieuSapXepEntityData entityData = new KieuSapXepEntityData();

		/// <summary>
		/// The values as of the last AcceptChanges; null before it.
		/// </summary>
		private KieuSapXepEntityData _originalData;

		private string entityTrackingKey;
		private KieuSapXepKey _entityId;

		[NonSerialized]
		private TList<KieuSapXep> parentCollection;

		#region Properties

		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[DataObjectField(true, true, false)]
		public virtual int MaKieu
		{
			get { return entityData.MaKieu; }
			set
			{
				if (SetColumn(ref entityData.MaKieu, value, "MaKieu"))
					EntityId.MaKieu = value;
			}
		}

		/// <summary>
		/// The layout's name, required.
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		public virtual string TenKieu
		{
			get { return entityData.TenKieu; }
			set { SetColumn(ref entityData.TenKieu, value, "TenKieu"); }
		}

		/// <summary>
		/// Whether the layout is in use.
		/// </summary>
		[DataObjectField(false, false, false)]
		public virtual bool TrangThai
		{
			get { return entityData.TrangThai; }
			set { SetColumn(ref entityData.TrangThai, value, "TrangThai"); }
		}

		/// <summary>
		/// The rooms with this layout (PhongHoc.MaKieu = MaKieu), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual TList<PhongHoc> PhongHocCollection
		{
			get { return entityData.PhongHocCollection; }
			set { entityData.PhongHocCollection = value; }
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
				parentCollection.EntityChanged(this as KieuSapXep);
			OnPropertyChanged(propertyName);
			return true;
		}

		#endregion

		/// <summary>
		/// Required columns must not be null, and text columns must fit their length.
		/// </summary>
		protected override void AddValidationRules()
		{
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("TenKieu", "Ten Kieu"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TenKieu", "Ten Kieu", 50));
		}

		#region Entity members

		/// <summary>
		/// The table the entity stands for.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "KieuSapXep"; }
		}

		/// <summary>
		/// The table's columns, in table order.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "MaKieu", "TenKieu", "TrangThai" }; }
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
		/// The tracking key, e.g. "KieuSapXep|5"; built on first read from MaKieu. Null is ignored.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(typeof(KieuSapXep), MaKieu);
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		/// The entity's key, bound to it: setting the key's MaKieu sets the entity's.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual KieuSapXepKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new KieuSapXepKey(this);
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
			set { parentCollection = value as TList<KieuSapXep>; }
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
			entityData = (_originalData != null) ? _originalData.Clone(null) : new KieuSapXepEntityData();
		}

		/// <summary>
		/// Detaches the entity from its list (the site disposes it in a using block).
		/// </summary>
		public virtual void Dispose()
		{
			parentCollection = null;
		}

		#endregion

		#region Copy

		/// <summary>
		/// Copies the entity: its values, state and related entities. An object already copied in this
		/// copy (held in existingCopies) is reused, so shared and circular links are copied once.
		/// </summary>
		protected virtual KieuSapXep Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			KieuSapXep copy = new KieuSapXep();
			existingCopies.Add(this, copy);
			copy.entityData = entityData.Clone(existingCopies);
			return copy;
		}

		/// <summary>
		/// Returns a copy of the entity and of its related entities.
		/// </summary>
		public virtual KieuSapXep Copy()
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
		public virtual KieuSapXep DeepCopy()
		{
			return EntityHelper.Clone<KieuSapXep>(this as KieuSapXep);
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
		/// The values and state of one KieuSapXep.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class KieuSapXepEntityData
		{
			/// <summary>A new entity is to be inserted.</summary>
			public EntityState EntityState = EntityState.Added;
			public int MaKieu;
			public string TenKieu = string.Empty;
			public bool TrangThai;
			public TList<PhongHoc> PhongHocCollection = new TList<PhongHoc>();

			/// <summary>
			/// Returns a copy of the values. The related entities are copied through existingCopies, or
			/// shared when it is null (a snapshot of the values).
			/// </summary>
			public KieuSapXepEntityData Clone(IDictionary existingCopies)
			{
				KieuSapXepEntityData copy = (KieuSapXepEntityData)MemberwiseClone();
				if (existingCopies != null)
				{
					copy.PhongHocCollection = (TList<PhongHoc>)MakeCopyOf(PhongHocCollection, existingCopies);
				}
				return copy;
			}
		}
	}
}
