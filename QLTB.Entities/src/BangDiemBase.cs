/*
 * Holds one grade sheet row (BangDiem): a student's grades in a course section, kept as the
 * text read from the imported sheet, with the section and the student.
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
	/// The base class of <see cref="BangDiem"/>.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class BangDiemBase : EntityBase, IBangDiem, IEntityId<BangDiemKey>, ICloneable, ICloneableEx
	{
		private BangDiemEntityData entityData = new BangDiemEntityData();

		/// <summary>
		/// The values as of the last AcceptChanges; null before it.
		/// </summary>
		private BangDiemEntityData _originalData;

		private string entityTrackingKey;
		private BangDiemKey _entityId;

		[NonSerialized]
		private TList<BangDiem> parentCollection;

		#region Properties

		/// <summary>
		/// Identity key assigned by the database.
		/// </summary>
		[DataObjectField(true, true, false)]
		public virtual int Id
		{
			get { return entityData.Id; }
			set
			{
				if (SetColumn(ref entityData.Id, value, "Id"))
					EntityId.Id = value;
			}
		}

		/// <summary>
		/// The course section's code, required.
		/// </summary>
		[DataObjectField(false, false, false, 12)]
		public virtual string MaLopHp
		{
			get { return entityData.MaLopHp; }
			set { SetColumn(ref entityData.MaLopHp, value, "MaLopHp"); }
		}

		/// <summary>
		/// The student's code, required.
		/// </summary>
		[DataObjectField(false, false, false, 15)]
		public virtual string MaSinhVien
		{
			get { return entityData.MaSinhVien; }
			set { SetColumn(ref entityData.MaSinhVien, value, "MaSinhVien"); }
		}

		/// <summary>
		/// The first grade.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string Diem1
		{
			get { return entityData.Diem1; }
			set { SetColumn(ref entityData.Diem1, value, "Diem1"); }
		}

		/// <summary>
		/// The second grade.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string Diem2
		{
			get { return entityData.Diem2; }
			set { SetColumn(ref entityData.Diem2, value, "Diem2"); }
		}

		/// <summary>
		/// The third grade.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string Diem3
		{
			get { return entityData.Diem3; }
			set { SetColumn(ref entityData.Diem3, value, "Diem3"); }
		}

		/// <summary>
		/// The fourth grade.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string Diem4
		{
			get { return entityData.Diem4; }
			set { SetColumn(ref entityData.Diem4, value, "Diem4"); }
		}

		/// <summary>
		/// The fifth grade.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string Diem5
		{
			get { return entityData.Diem5; }
			set { SetColumn(ref entityData.Diem5, value, "Diem5"); }
		}

		/// <summary>
		/// The section's final grade.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string DiemTkhp
		{
			get { return entityData.DiemTkhp; }
			set { SetColumn(ref entityData.DiemTkhp, value, "DiemTkhp"); }
		}

		/// <summary>
		/// The final grade as a letter.
		/// </summary>
		[DataObjectField(false, false, true, 10)]
		public virtual string DiemChu
		{
			get { return entityData.DiemChu; }
			set { SetColumn(ref entityData.DiemChu, value, "DiemChu"); }
		}

		/// <summary>
		/// When the row was last updated.
		/// </summary>
		[DataObjectField(false, false, false)]
		public virtual DateTime NgayCapNhat
		{
			get { return entityData.NgayCapNhat; }
			set { SetColumn(ref entityData.NgayCapNhat, value, "NgayCapNhat"); }
		}

		/// <summary>
		/// The course section (LopHocPhan.MaLopHp = MaLopHp), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual LopHocPhan MaLopHpSource
		{
			get { return entityData.MaLopHpSource; }
			set { entityData.MaLopHpSource = value; }
		}

		/// <summary>
		/// The student (SinhVien.MaSinhVien = MaSinhVien), filled by a deep load.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual SinhVien MaSinhVienSource
		{
			get { return entityData.MaSinhVienSource; }
			set { entityData.MaSinhVienSource = value; }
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
				parentCollection.EntityChanged(this as BangDiem);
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
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaSinhVien", "Ma Sinh Vien"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaSinhVien", "Ma Sinh Vien", 15));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Diem1", "Diem1", 10));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Diem2", "Diem2", 10));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Diem3", "Diem3", 10));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Diem4", "Diem4", 10));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Diem5", "Diem5", 10));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DiemTkhp", "Diem Tkhp", 10));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DiemChu", "Diem Chu", 10));
		}

		#region Entity members

		/// <summary>
		/// The table the entity stands for.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "BangDiem"; }
		}

		/// <summary>
		/// The table's columns, in table order.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { return new string[] { "Id", "MaLopHp", "MaSinhVien", "Diem1", "Diem2", "Diem3", "Diem4", "Diem5", "DiemTkhp", "DiemChu", "NgayCapNhat" }; }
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
		/// The tracking key, e.g. "BangDiem|5"; built on first read from Id. Null is ignored.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
					entityTrackingKey = EntityLocator.ConstructKeyFromPkItems(typeof(BangDiem), Id);
				return entityTrackingKey;
			}
			set
			{
				if (value != null)
					entityTrackingKey = value;
			}
		}

		/// <summary>
		/// The entity's key, bound to it: setting the key's Id sets the entity's.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual BangDiemKey EntityId
		{
			get
			{
				if (_entityId == null)
					_entityId = new BangDiemKey(this);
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
			set { parentCollection = value as TList<BangDiem>; }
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
			entityData = (_originalData != null) ? _originalData.Clone(null) : new BangDiemEntityData();
		}

		#endregion

		#region Copy

		/// <summary>
		/// Copies the entity: its values, state and related entities. An object already copied in this
		/// copy (held in existingCopies) is reused, so shared and circular links are copied once.
		/// </summary>
		protected virtual BangDiem Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
				existingCopies = new Hashtable();
			BangDiem copy = new BangDiem();
			existingCopies.Add(this, copy);
			copy.entityData = entityData.Clone(existingCopies);
			return copy;
		}

		/// <summary>
		/// Returns a copy of the entity and of its related entities.
		/// </summary>
		public virtual BangDiem Copy()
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
		public virtual BangDiem DeepCopy()
		{
			return EntityHelper.Clone<BangDiem>(this as BangDiem);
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
		/// The values and state of one BangDiem.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class BangDiemEntityData
		{
			/// <summary>A new entity is to be inserted.</summary>
			public EntityState EntityState = EntityState.Added;
			public int Id;
			public string MaLopHp = string.Empty;
			public string MaSinhVien = string.Empty;
			public string Diem1;
			public string Diem2;
			public string Diem3;
			public string Diem4;
			public string Diem5;
			public string DiemTkhp;
			public string DiemChu;
			public DateTime NgayCapNhat;
			public LopHocPhan MaLopHpSource;
			public SinhVien MaSinhVienSource;

			/// <summary>
			/// Returns a copy of the values. The related entities are copied through existingCopies, or
			/// shared when it is null (a snapshot of the values).
			/// </summary>
			public BangDiemEntityData Clone(IDictionary existingCopies)
			{
				BangDiemEntityData copy = (BangDiemEntityData)MemberwiseClone();
				if (existingCopies != null)
				{
					copy.MaLopHpSource = (LopHocPhan)MakeCopyOf(MaLopHpSource, existingCopies);
					copy.MaSinhVienSource = (SinhVien)MakeCopyOf(MaSinhVienSource, existingCopies);
				}
				return copy;
			}
		}
	}
}
