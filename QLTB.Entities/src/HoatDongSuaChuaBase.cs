	#region UsingDirectives
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;

using Microsoft.Practices.EnterpriseLibrary.Caching;

using QLTB.Entities;
using QLTB.Entities.Validation;

using SqlParameter=System.Data.SqlClient.SqlParameter;
#endregion


namespace QLTB.Entities
{
	/// <summary>
	/// This Object represents the properties and methods of a <see cref="HoatDongSuaChuaTable"/> row in the DataBase.
	/// </summary>
	[Serializable, CLSCompliant(true), DataObject]	
	public abstract partial class HoatDongSuaChuaBase : EntityBase, IHoatDongSuaChua, IEntityId<HoatDongSuaChuaKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChuaBase"/> class.
		/// </summary>
		public HoatDongSuaChuaBase()
		{		
			entityData = new HoatDongSuaChuaEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HoatDongSuaChuaBase"/> class.
		/// </summary>
		public HoatDongSuaChuaBase(System.Int32 _maThietBi, System.Int32 _maLoaiTinhTrang, System.Boolean _trangThai, System.DateTime _ngayCapNhat, System.String _ghiChu, System.String _maCanBo)
		{
			entityData = new HoatDongSuaChuaEntityData();
			backupData = null;

			// Values go through the setters. The state stays Added because only Unchanged is moved
			// to Changed. MaHoatDongSuaChua is not set and stays 0.
			this.MaThietBi = _maThietBi;
			this.MaLoaiTinhTrang = _maLoaiTinhTrang;
			this.TrangThai = _trangThai;
			this.NgayCapNhat = _ngayCapNhat;
			this.GhiChu = _ghiChu;
			this.MaCanBo = _maCanBo;
		}
		#endregion
		
		#region Factory Methods
		/// <summary>
		/// Creates a new <see cref="HoatDongSuaChua"/> object.
		/// </summary>
		public static HoatDongSuaChua CreateHoatDongSuaChua(System.Int32 _maThietBi, System.Int32 _maLoaiTinhTrang, System.Boolean _trangThai, System.DateTime _ngayCapNhat, System.String _ghiChu, System.String _maCanBo)
		{
			// As in the constructor, the key is left at 0 and the new record is Added.
			HoatDongSuaChua newHoatDongSuaChua = new HoatDongSuaChua();
			newHoatDongSuaChua.MaThietBi = _maThietBi;
			newHoatDongSuaChua.MaLoaiTinhTrang = _maLoaiTinhTrang;
			newHoatDongSuaChua.TrangThai = _trangThai;
			newHoatDongSuaChua.NgayCapNhat = _ngayCapNhat;
			newHoatDongSuaChua.GhiChu = _ghiChu;
			newHoatDongSuaChua.MaCanBo = _maCanBo;
			return newHoatDongSuaChua;
		}
		#endregion Factory Methods

		#region Properties
		/// The Member
		[Bindable(true), DataObjectField(true, true, false), ReadOnly(false), Description("")]			
		public virtual System.Int32 MaHoatDongSuaChua
		{
			get { return entityData.MaHoatDongSuaChua; }
			set
			{
				if (entityData.MaHoatDongSuaChua != value)
				{
					// ColumnChanging handlers receive the value before assignment, while
					// ColumnChanged below receives the new one. Every setter in this class follows
					// this pattern.
					OnColumnChanging(HoatDongSuaChuaColumn.MaHoatDongSuaChua, entityData.MaHoatDongSuaChua);
					entityData.MaHoatDongSuaChua = value;
					// This keeps the key object in step with the primary key field. Reading
					// EntityId builds the key on first use, so this line never runs against a null
					// key.
					EntityId.MaHoatDongSuaChua = value;
					// Only Unchanged becomes Changed. Added and any other state are left as they
					// are, so editing a new record keeps it Added.
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.MaHoatDongSuaChua, entityData.MaHoatDongSuaChua);
					OnPropertyChanged("MaHoatDongSuaChua");
				}
			}
		}
		/// The Member
		[Bindable(true), DataObjectField(false, false, false), Description("")]			
		public virtual System.Int32 MaThietBi
		{
			get { return entityData.MaThietBi; }
			set
			{
				if (entityData.MaThietBi != value)
				{
					OnColumnChanging(HoatDongSuaChuaColumn.MaThietBi, entityData.MaThietBi);
					entityData.MaThietBi = value;
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.MaThietBi, entityData.MaThietBi);
					OnPropertyChanged("MaThietBi");
				}
			}
		}
		/// The Member
		[Bindable(true), DataObjectField(false, false, false), Description("")]			
		public virtual System.Int32 MaLoaiTinhTrang
		{
			get { return entityData.MaLoaiTinhTrang; }
			set
			{
				if (entityData.MaLoaiTinhTrang != value)
				{
					OnColumnChanging(HoatDongSuaChuaColumn.MaLoaiTinhTrang, entityData.MaLoaiTinhTrang);
					entityData.MaLoaiTinhTrang = value;
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.MaLoaiTinhTrang, entityData.MaLoaiTinhTrang);
					OnPropertyChanged("MaLoaiTinhTrang");
				}
			}
		}
		/// The Member
		[Bindable(true), DataObjectField(false, false, false), Description("")]			
		public virtual System.Boolean TrangThai
		{
			get { return entityData.TrangThai; }
			set
			{
				if (entityData.TrangThai != value)
				{
					OnColumnChanging(HoatDongSuaChuaColumn.TrangThai, entityData.TrangThai);
					entityData.TrangThai = value;
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.TrangThai, entityData.TrangThai);
					OnPropertyChanged("TrangThai");
				}
			}
		}
		/// The Member
		[Bindable(true), DataObjectField(false, false, false), Description("")]			
		public virtual System.DateTime NgayCapNhat
		{
			get { return entityData.NgayCapNhat; }
			set
			{
				if (entityData.NgayCapNhat != value)
				{
					OnColumnChanging(HoatDongSuaChuaColumn.NgayCapNhat, entityData.NgayCapNhat);
					entityData.NgayCapNhat = value;
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.NgayCapNhat, entityData.NgayCapNhat);
					OnPropertyChanged("NgayCapNhat");
				}
			}
		}
		/// The Member
		[Bindable(true), DataObjectField(false, false, true, 200), Description("")]			
		public virtual System.String GhiChu
		{
			get { return entityData.GhiChu; }
			set
			{
				if (entityData.GhiChu != value)
				{
					OnColumnChanging(HoatDongSuaChuaColumn.GhiChu, entityData.GhiChu);
					entityData.GhiChu = value;
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.GhiChu, entityData.GhiChu);
					OnPropertyChanged("GhiChu");
				}
			}
		}
		/// The Member
		[Bindable(true), DataObjectField(false, false, false, 12), Description("")]			
		public virtual System.String MaCanBo
		{
			get { return entityData.MaCanBo; }
			set
			{
				if (entityData.MaCanBo != value)
				{
					OnColumnChanging(HoatDongSuaChuaColumn.MaCanBo, entityData.MaCanBo);
					entityData.MaCanBo = value;
					if (EntityState == EntityState.Unchanged)
					{
						EntityState = EntityState.Changed;
					}
					OnColumnChanged(HoatDongSuaChuaColumn.MaCanBo, entityData.MaCanBo);
					OnPropertyChanged("MaCanBo");
				}
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="CanBo"/> property.
		/// Represents a foreign key to the HoatDongSuaChuaTable.CanBo relationship
		/// </summary>
		[Bindable(true), Browsable(false), XmlIgnore]
		public virtual QLTB.Entities.CanBo MaCanBoSource
		{
			// Setting a related entity changes neither the matching key column nor EntityState,
			// and raises no events. The key and the related object can therefore disagree.
			get { return entityData.MaCanBoSource; }
			set { entityData.MaCanBoSource = value; }
		}
		/// <summary>
		/// Gets or sets the <see cref="LoaiTinhTrang"/> property.
		/// Represents a foreign key to the HoatDongSuaChuaTable.LoaiTinhTrang relationship
		/// </summary>
		[Bindable(true), Browsable(false), XmlIgnore]
		public virtual QLTB.Entities.LoaiTinhTrang MaLoaiTinhTrangSource
		{
			get { return entityData.MaLoaiTinhTrangSource; }
			set { entityData.MaLoaiTinhTrangSource = value; }
		}
		/// <summary>
		/// Gets or sets the <see cref="ThietBi"/> property.
		/// Represents a foreign key to the HoatDongSuaChuaTable.ThietBi relationship
		/// </summary>
		[Bindable(true), Browsable(false), XmlIgnore]
		public virtual QLTB.Entities.ThietBi MaThietBiSource
		{
			get { return entityData.MaThietBiSource; }
			set { entityData.MaThietBiSource = value; }
		}
		/// <summary>
		/// Gets or sets the <see cref="ChiTietHoatDongSuaChua"/> property.
		/// Represents the child one side of a one-to-one relationship between HoatDongSuaChua.MaHoatDongSuaChua
		/// and ChiTietHoatDongSuaChua.MaHoatDongSuaChua
		/// </summary>
		/// <value>An object that is a child of the current object.</value> 
		[Bindable(true)]
		public virtual ChiTietHoatDongSuaChua ChiTietHoatDongSuaChua
		{
			// Assigning the child record changes neither EntityState nor any column.
			get { return entityData.ChiTietHoatDongSuaChua; }
			set { entityData.ChiTietHoatDongSuaChua = value; }
		}
		#endregion
		
		#region Validation Methods
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Validation rules are applied to each object before it is inserted or updated.
		/// </para>
		/// <para>
		/// This method contains the default code generated for adding validation rules to an object.
		/// You can customize the rules applied to this object by modifying the partial HoatDongSuaChua
		/// class.
		/// </para>
		/// </remarks>
		protected override void AddValidationRules()
		{	//GhiChu
			// The limit of 200 matches the DataObjectField length. The note may be null because no
			// NotNull rule applies to it.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("GhiChu", "Ghi Chu", 200));
			//MaCanBo
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaCanBo", "Ma Can Bo"));
			// The setter does not enforce these limits. A 13-character code is stored, and only
			// this rule reports it. The limit of 12 matches the DataObjectField length on MaCanBo.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaCanBo", "Ma Can Bo", 12));
		}
		#endregion
		
		#region TableMetadata
		/// <summary>
		/// Returns the name of the database table that this business object represents.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "HoatDongSuaChua"; }
		}
		
		/// <summary>
		/// Returns the columns names of the database table that this business object represents.
		/// </summary>
		[XmlIgnore, Browsable(false)]	
		public override string[] TableColumns
		{
			get 
			{
				// A new array is returned on every call, so callers may change it freely. The
				// order matches the data columns.
				return new string[] { "MaHoatDongSuaChua"
					, "MaThietBi"
					, "MaLoaiTinhTrang"
					, "TrangThai"
					, "NgayCapNhat"
					, "GhiChu"
					, "MaCanBo" };
			}
		}
		#endregion
		
		#region Cancel AddNew
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Handlers are not serialized and are gone after deserialization.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		public void OnCancelAddNew()
		{
			if(!this.SuppressEntityEvents)
			{
				// The handler is copied to a local so an unsubscribe between the null check and
				// the call cannot leave a null delegate.
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Nested BeginEdit calls are ignored, so CancelEdit always returns to the state
				// taken at the first call. The clone also copies related entities and EntityState.
				backupData = entityData.Clone() as HoatDongSuaChuaEntityData;
				inTxn = true;
			}
		}
			
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// The whole data object is swapped back, including EntityState and the related
				// entity copies, and no column or property events are raised. If the entity was
				// new to binding, it also removes itself from its parent collection.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				if(bindingIsNew)
				{
					if(parentCollection != null)
						parentCollection.Remove((HoatDongSuaChua)this);
				}
			}
		}
			
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				
				if(this.IsDirty)
				{
					if(bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (EntityState == EntityState.Unchanged)
						{
							EntityState = EntityState.Changed;
						}
					}
				}
				// This is cleared even when nothing changed. After the first EndEdit, a later
				// CancelEdit no longer removes the entity from its collection.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region
		/// <summary>
		/// The parent collection is not serialized. After deserialization it is null and change
		/// notifications stop until it is set again.
		/// </summary>
		[NonSerialized]
		private TList<HoatDongSuaChua> parentCollection;
		
		/// <summary>
		/// Gets the parent collection.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// A value of any other type is stored as null, with no error.
			set { parentCollection = value as TList<HoatDongSuaChua>; }
		}
		
		private void OnEntityChanged()
		{
			// Notifications are held back during a BeginEdit/EndEdit transaction and when the
			// record belongs to no collection.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as HoatDongSuaChua);
			}
		}
		#endregion


		#region Data Properties

		private HoatDongSuaChuaBase.HoatDongSuaChuaEntityData entityData;
		private HoatDongSuaChuaBase.HoatDongSuaChuaEntityData _originalData;
		private HoatDongSuaChuaBase.HoatDongSuaChuaEntityData backupData;

		#endregion
		
		#region Source Foreign Key Property

		#endregion
		
		#region Copy Members
		/// <summary>
		/// Creates a new <see cref="HoatDongSuaChua"/> instance and copies the members of the
		/// current <see cref="HoatDongSuaChuaBase"/> instance into it.
		/// </summary>
		/// <param name="existingCopies"><see cref="IDictionary"/> of existing copies of child objects that are used in
		/// the recursive copy calls to maintain relationships.</param>
		/// <returns>A copy of this <see cref="HoatDongSuaChuaBase"/> instance.</returns>
		protected virtual HoatDongSuaChua Copy(IDictionary existingCopies)
		{	
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			HoatDongSuaChua newHoatDongSuaChua = new HoatDongSuaChua();
			// The dictionary is keyed by the original and holds its copy. Registering this record
			// before its related objects are copied lets a path that leads back here reuse the new
			// copy instead of recursing without end. Hashtable uses the overridden Equals and
			// GetHashCode, so a second record in the same graph with equal values hits Add and
			// throws ArgumentException.
			existingCopies.Add(this, newHoatDongSuaChua);
			
			// Suppression keeps the copy's setters from raising ColumnChanging, ColumnChanged and
			// parent collection notifications while it is being filled. It is switched back on
			// just before the copy is returned.
			newHoatDongSuaChua.SuppressEntityEvents = true;
			newHoatDongSuaChua.MaHoatDongSuaChua = this.MaHoatDongSuaChua;
			newHoatDongSuaChua.MaThietBi = this.MaThietBi;
			newHoatDongSuaChua.MaLoaiTinhTrang = this.MaLoaiTinhTrang;
			newHoatDongSuaChua.TrangThai = this.TrangThai;
			newHoatDongSuaChua.NgayCapNhat = this.NgayCapNhat;
			newHoatDongSuaChua.GhiChu = this.GhiChu;
			newHoatDongSuaChua.MaCanBo = this.MaCanBo;

			if (this.MaCanBoSource != null && existingCopies.Contains(this.MaCanBoSource))
				newHoatDongSuaChua.MaCanBoSource = existingCopies[this.MaCanBoSource] as QLTB.Entities.CanBo;
			else 
				newHoatDongSuaChua.MaCanBoSource = MakeCopyOf(this.MaCanBoSource, existingCopies) as QLTB.Entities.CanBo;
			if (this.MaLoaiTinhTrangSource != null && existingCopies.Contains(this.MaLoaiTinhTrangSource))
				newHoatDongSuaChua.MaLoaiTinhTrangSource = existingCopies[this.MaLoaiTinhTrangSource] as QLTB.Entities.LoaiTinhTrang;
			else 
				newHoatDongSuaChua.MaLoaiTinhTrangSource = MakeCopyOf(this.MaLoaiTinhTrangSource, existingCopies) as QLTB.Entities.LoaiTinhTrang;
			if (this.MaThietBiSource != null && existingCopies.Contains(this.MaThietBiSource))
				newHoatDongSuaChua.MaThietBiSource = existingCopies[this.MaThietBiSource] as QLTB.Entities.ThietBi;
			else 
				newHoatDongSuaChua.MaThietBiSource = MakeCopyOf(this.MaThietBiSource, existingCopies) as QLTB.Entities.ThietBi;
			// A child already copied in this graph is reused; a null child gives null.
			if (this.ChiTietHoatDongSuaChua != null && existingCopies.Contains(this.ChiTietHoatDongSuaChua))
				newHoatDongSuaChua.ChiTietHoatDongSuaChua = existingCopies[this.ChiTietHoatDongSuaChua] as QLTB.Entities.ChiTietHoatDongSuaChua;
			else
				newHoatDongSuaChua.ChiTietHoatDongSuaChua = (QLTB.Entities.ChiTietHoatDongSuaChua)MakeCopyOf(this.ChiTietHoatDongSuaChua, existingCopies);
			
			
			// This must follow the property copies. Those setters move an Unchanged entity to
			// Changed, and a fresh entity starts as Added, so the source state is written last to
			// overwrite whatever the setters left.
			newHoatDongSuaChua.EntityState = this.EntityState;
			newHoatDongSuaChua.SuppressEntityEvents = false;
			return newHoatDongSuaChua;
		}
		/// <summary>
		/// Returns a copy of this instance.
		/// </summary>
		public virtual HoatDongSuaChua Copy()
		{						
			return this.Copy((IDictionary)null);
		}	
		/// <summary>
		/// Creates a copy of this instance, by calling the recursive <see cref="Copy"/> method.
		/// <seealso cref="Copy()"/>
		/// </summary>
		/// <returns>A copy of this <see cref="HoatDongSuaChuaBase"/> instance.</returns>
		public object Clone()
		{			
			return this.Copy((IDictionary)null);
		}
		/// <summary>
		/// Creates a copy of this instance, by passing existing copies of any related objects
		/// within the constructed object graph. This allows us to create deep copies of the entire
		/// transitive closure of the entity.
		/// </summary>
		/// <returns>A copy of this <see cref="HoatDongSuaChuaBase"/> instance.</returns>
		/// <param name="existingCopies">IDictionary containing existing instances of descendents already copied within the current object graph.</param>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		/// <summary>
		/// Makes a copy of a given object.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;

			// A null input gives null. Any other object that is not ICloneable throws
			// NotSupportedException.
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Makes a copy of the given object passing in a dictionary of existing copies.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;

			// ICloneableEx is preferred so that shared objects in the graph are copied once. The
			// plain ICloneable fallback ignores the dictionary.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		/// <summary>
		/// Performs a deep copy of the current <see cref="HoatDongSuaChuaBase" />
		/// and returns the new copy.
		/// <br />All child collections of type <see cref="TList{T}"/> are copied in addition 
		/// to any associated composite objects.
		/// </summary>
		/// <returns>A copy of this <see cref="HoatDongSuaChuaBase"/> instance.</returns>
		/// <remarks>Essentially performs the same task as <see cref="Copy"/>, except with 
		/// a greater level of depth when copying the object graph recursively.</remarks>
		public virtual HoatDongSuaChua DeepCopy()
		{					
			return EntityHelper.Clone<HoatDongSuaChua>(this as HoatDongSuaChua);
		}
		#endregion
		
		#region Methods	
		/// <summary>
		/// Cancels any pending changes and restores original values.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// The edit transaction is undone first, so the restore below is not overwritten by a
			// pending backup. With no snapshot from AcceptChanges, every field goes back to its
			// default and EntityState becomes Added.
			entityData = null;
			
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as HoatDongSuaChuaBase.HoatDongSuaChuaEntityData;
			}
			else
			{
				entityData = new HoatDongSuaChuaBase.HoatDongSuaChuaEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties <see cref="EntityState"/> - 
		/// will be reset to <see cref="EntityState.Unchanged"/> and <see cref="IsDirty"/> will be false.
		/// <br/>
		/// Typically invoked after the data source has been updated.
		/// </remarks>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			_originalData = null;
			// The base call runs first so the snapshot records the state it leaves behind. A clone
			// is stored so later edits to entityData cannot change the snapshot.
			_originalData = entityData.Clone() as HoatDongSuaChuaBase.HoatDongSuaChuaEntityData;
		}
		
		/// <summary>
		/// Determines if the current object contains a property that has changed.
		/// </summary>
		/// <param name="column"><see cref="HoatDongSuaChuaColumn"/>.</param>
		public bool IsPropertyChanged(HoatDongSuaChuaColumn column)
		{
			if (_originalData == null) return false;
			switch (column)
			{
				case HoatDongSuaChuaColumn.MaHoatDongSuaChua:
						// Every case needs the snapshot that AcceptChanges creates; until then
						// _originalData is null and the result is false.
						// String cases compare by value.
						return entityData.MaHoatDongSuaChua != _originalData.MaHoatDongSuaChua;
				case HoatDongSuaChuaColumn.MaThietBi:
						return entityData.MaThietBi != _originalData.MaThietBi;
				case HoatDongSuaChuaColumn.MaLoaiTinhTrang:
						return entityData.MaLoaiTinhTrang != _originalData.MaLoaiTinhTrang;
				case HoatDongSuaChuaColumn.TrangThai:
						return entityData.TrangThai != _originalData.TrangThai;
				case HoatDongSuaChuaColumn.NgayCapNhat:
						return entityData.NgayCapNhat != _originalData.NgayCapNhat;
				case HoatDongSuaChuaColumn.GhiChu:
						return entityData.GhiChu != _originalData.GhiChu;
				case HoatDongSuaChuaColumn.MaCanBo:
						return entityData.MaCanBo != _originalData.MaCanBo;
				default :
					return false;
			}
		}
		
		/// <summary>
		/// Determines if the current object contains any changes from the database.
		/// </summary>
		/// <returns>True, if any property of the entity has changed.</returns>
		/// <remarks>
		/// This method does not take the Ghost state of the entity in account.
		/// </remarks>
		public bool HasDataChanged()
		{
			bool retVal = false;
			
			// Like IsPropertyChanged, this returns false before AcceptChanges. Once one column
			// differs, || skips the remaining comparisons.
			if (_originalData == null) return retVal;
			retVal = retVal || entityData.MaHoatDongSuaChua != _originalData.MaHoatDongSuaChua;
			retVal = retVal || entityData.MaThietBi != _originalData.MaThietBi;
			retVal = retVal || entityData.MaLoaiTinhTrang != _originalData.MaLoaiTinhTrang;
			retVal = retVal || entityData.TrangThai != _originalData.TrangThai;
			retVal = retVal || entityData.NgayCapNhat != _originalData.NgayCapNhat;
			retVal = retVal || entityData.GhiChu != _originalData.GhiChu;
			retVal = retVal || entityData.MaCanBo != _originalData.MaCanBo;
			
			return retVal;
		}
		
		/// <summary>
		/// Returns an object with all the original property values.
		/// </summary>
		/// <remarks>
		/// This method does not take the Ghost state of the entity in account.
		/// </remarks>
		public HoatDongSuaChua GetOriginalEntity()
		{
			// The rebuilt record carries the original column values, but its key is 0 and its
			// state is Added. With no snapshot, it is a copy of the current values.
			if (_originalData != null)
				return CreateHoatDongSuaChua(_originalData.MaThietBi, _originalData.MaLoaiTinhTrang, _originalData.TrangThai, _originalData.NgayCapNhat, _originalData.GhiChu, _originalData.MaCanBo);
			else
				return (HoatDongSuaChua)Clone();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns>
		///     <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1)
		{
			// DBNull.Value never equals a record. Any subclass of HoatDongSuaChuaBase is compared
			// by value.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is HoatDongSuaChuaBase)) return false;
			return ValueEquals(this, (HoatDongSuaChuaBase)Object1);
		}
		
		/// <summary>
		/// Returns a HashCode for this instance.
		/// </summary>
		/// <returns>Return a Hashcode for this instance.</returns>
		public override int GetHashCode()
		{
			// All fields are mutable, so the hash changes whenever any property changes. Do not
			// modify a record while it is a key in a hashed collection. Equal values cancel under
			// XOR: with MaHoatDongSuaChua 3 and MaThietBi 3, Int32 hashes give 3 ^ 3 = 0. A null
			// note hashes like an empty string, while ValueEquals still treats them as different.
			return this.MaHoatDongSuaChua.GetHashCode() ^ 
					this.MaThietBi.GetHashCode() ^ 
					this.MaLoaiTinhTrang.GetHashCode() ^ 
					this.TrangThai.GetHashCode() ^ 
					this.NgayCapNhat.GetHashCode() ^ 
					((this.GhiChu == null) ? string.Empty : this.GhiChu.ToString()).GetHashCode() ^ 
					this.MaCanBo.GetHashCode();
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="HoatDongSuaChua"/> is Equal to the current <see cref="HoatDongSuaChua"/>.
		/// </summary>
		/// <param name="toObject">The <see cref="HoatDongSuaChua"/> to compare with the current <see cref="HoatDongSuaChua"/>.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="HoatDongSuaChua"/> is equal to the current <see cref="HoatDongSuaChua"/>; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(HoatDongSuaChuaBase toObject)
		{
			if (toObject == null){ return false;}
			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Compares the values of the specified <see cref="HoatDongSuaChua"/> objects.
		/// </summary>
		/// <param name="Object1"><see cref="HoatDongSuaChua"/> to compare.</param>
		/// <param name="Object2"><see cref="HoatDongSuaChua"/> to compare.</param>
		/// <returns>
		/// 	<c>true</c> if the specified <see cref="HoatDongSuaChua"/> value are equal to the current <see cref="HoatDongSuaChua"/>; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(HoatDongSuaChuaBase Object1, HoatDongSuaChuaBase Object2)
		{
			// Two nulls are equal and a single null is not. Every column is compared, not just the
			// key. Related entities and EntityState take no part.
			if (Object1 == null || Object2 == null)
			{
				if(Object1 == null && Object2 == null) return true; // both null, therefore equal;
				return false; // only one is null;
			}
			
			bool equal = true;
			if (Object1.MaHoatDongSuaChua != Object2.MaHoatDongSuaChua)
			{
				equal = false;
			}
			if (Object1.MaThietBi != Object2.MaThietBi)
			{
				equal = false;
			}
			if (Object1.MaLoaiTinhTrang != Object2.MaLoaiTinhTrang)
			{
				equal = false;
			}
			if (Object1.TrangThai != Object2.TrangThai)
			{
				equal = false;
			}
			if (Object1.NgayCapNhat != Object2.NgayCapNhat)
			{
				equal = false;
			}
			// Two null notes match, and exactly one null note makes the records unequal.
			if (Object1.GhiChu != null && Object2.GhiChu != null)
			{
				if (Object1.GhiChu != Object2.GhiChu)
				{
					equal = false;
				}
			}
			else if (Object1.GhiChu == null ^ Object2.GhiChu == null)
			{
				equal = false;
			}
			if (Object1.MaCanBo != Object2.MaCanBo)
			{
				equal = false;
			}
			return equal;
		}
		#endregion Methods
		
		#region IComponent Members
		private ISite _site = null;
		
		/// <summary>
		/// Represents the System.ComponentModel.ISite associated with the System.ComponentModel.IComponent.
		/// </summary>
		[XmlIgnore, Browsable(false), SoapIgnore]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}
		#endregion
		
		#region Dispose
		[NonSerialized]
		private EventHandler _onDisposed;
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the <seealso cref="HoatDongSuaChuaBase.Dispose()"/> method.
		/// </summary>
		public event EventHandler Disposed
		{
			add { _onDisposed += value; }
			remove { _onDisposed -= value; }
		}
		
		/// <summary>
		/// Releases all resources used by this <see cref="HoatDongSuaChuaBase"/>.
		/// </summary>
		public virtual void Dispose()
		{	
			// The entity leaves its parent collection before Disposed handlers run, so they see it
			// detached.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Releases all resources used by this <see cref="HoatDongSuaChuaBase"/>.
		/// </summary>
		/// <param name="disposing"></param>
		/// <remarks>
		/// This method can override by derived classes. 
		/// <br />Do not call Dispose more than one time on the same object.
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{		
			// Notify the Disposed object task has been completed
			if ( disposing )
			{
				// If there are registered event handlers (event is not null), 
				// call the event handlers on the listeners
				if (_onDisposed != null)
					_onDisposed( this, EventArgs.Empty );
			}
		}
		#endregion
		
		#region Multiple Properties
		
		private HoatDongSuaChuaKey _entityId;
		
		private string entityTrackingKey;
		
		[XmlIgnore]
		public virtual HoatDongSuaChuaKey EntityId
		{
			// The key is created on first read. Setting null clears it, and the next read builds a
			// fresh key.
			get 
			{	if(_entityId == null)
					{_entityId = new HoatDongSuaChuaKey(this);}
				return _entityId;
			}
			set 
			{
				// The key is pointed back at this record so it follows this record's values.
				if ( value != null )
					value.Entity = this;
				_entityId = value;
			}		
		}
		
		/// <summary>
		/// Gets or sets the entity state.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			// The key is built once and cached. For key 42 it is "HoatDongSuaChua|42". A later
			// change of MaHoatDongSuaChua does not rebuild it, and the setter ignores null, so the
			// cache cannot be cleared through this property.
			get 
			{	if(entityTrackingKey == null) entityTrackingKey = new StringBuilder("HoatDongSuaChua").Append("|").Append( this.MaHoatDongSuaChua.ToString()).ToString(); return entityTrackingKey;
			}
			set 
			{	
				if ( value != null )
					entityTrackingKey = value;	
			}		
		}
		#endregion
		
		#region Object Overrides
		
		/// <summary>
		/// Provides a string representation of the values of all mapped properties for the <see cref="HoatDongSuaChua"/> object.
		/// </summary>
		public override string ToString()
		{
			// {8} is the runtime type, {7} the newline and {9} the error line, which appears only
			// when Error is non-empty. The invariant culture keeps the date text the same on every
			// machine.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, 
				@"{8}{7}- MaHoatDongSuaChua: {0}{7}- MaThietBi: {1}{7}- MaLoaiTinhTrang: {2}{7}- TrangThai: {3}{7}- NgayCapNhat: {4}{7}- GhiChu: {5}{7}- MaCanBo: {6}{7}{9}"
				, this.MaHoatDongSuaChua
				, this.MaThietBi
				, this.MaLoaiTinhTrang
				, this.TrangThai
				, this.NgayCapNhat
				, (this.GhiChu == null) ? string.Empty : this.GhiChu.ToString()
				, this.MaCanBo
				, System.Environment.NewLine
				, this.GetType()
				, this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Occurs when a change is made to the value of the specified column.
		/// </summary>
		[field: NonSerialized]
		public event HoatDongSuaChuaEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a change is made to the value of the specified column.
		/// </summary>
		[field: NonSerialized]
		public event HoatDongSuaChuaEventHandler ColumnChanged;
		
		private bool inTxn = false;


		public virtual void OnColumnChanging(HoatDongSuaChuaColumn column)
		{
			OnColumnChanging(column, null);
		}

		public virtual void OnColumnChanged(HoatDongSuaChuaColumn column)
		{
			OnColumnChanged(column, null);
		}

		public virtual void OnColumnChanging(HoatDongSuaChuaColumn column, object value)
		{
			// This runs even when events are suppressed. A tracked entity that is not Added leaves
			// the manager's tracking on its first column change, unless the manager tracks changed
			// entities.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!this.SuppressEntityEvents)
			{
				HoatDongSuaChuaEventHandler handler = ColumnChanging;
				if (handler != null)
				{
					handler(this, new HoatDongSuaChuaEventArgs(column, value));
				}
			}
		}
		
		public virtual void OnColumnChanged(HoatDongSuaChuaColumn column, object value)
		{
			if (!this.SuppressEntityEvents)
			{
				HoatDongSuaChuaEventHandler handler = ColumnChanged;
				if (handler != null)
				{
					handler(this, new HoatDongSuaChuaEventArgs(column, value));
				}
				
				// OnEntityChanged runs only when events are not suppressed.
				OnEntityChanged();
			}
		}
		
		#endregion
	
		#region Entity Data Class for HoatDongSuaChua
		
		[EditorBrowsable(EditorBrowsableState.Never), Serializable()]
		protected internal class HoatDongSuaChuaEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// EntityState
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get {return currentEntityState;}
				set {currentEntityState = value;}
			}
			
			/// <summary>
			/// A newly constructed record counts as Added until something changes its state.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			/// <summary>
			/// The Member
			/// </summary>				
			public System.Int32 MaHoatDongSuaChua = 0;
			/// <summary>
			/// The Member
			/// </summary>				
			public System.Int32 MaThietBi = 0;
			/// <summary>
			/// The Member
			/// </summary>				
			public System.Int32 MaLoaiTinhTrang = 0;
			/// <summary>
			/// The Member
			/// </summary>				
			public System.Boolean TrangThai = false;
			/// <summary>
			/// The Member
			/// </summary>				
			public System.DateTime NgayCapNhat = System.DateTime.MinValue;
			/// <summary>
			/// The Member
			/// </summary>				
			public System.String GhiChu = null;
			/// <summary>
			/// The Member
			/// </summary>				
			public System.String MaCanBo = string.Empty;
			/// <summary>
			/// Holds the Related member entity.
			/// </summary>
			private QLTB.Entities.CanBo _maCanBoSource = null;

			[Browsable(false), XmlIgnore]
			public virtual QLTB.Entities.CanBo MaCanBoSource
			{
				get { return _maCanBoSource; }
				set { _maCanBoSource = value; }
			}
			/// <summary>
			/// Holds the Related member entity.
			/// </summary>
			private QLTB.Entities.LoaiTinhTrang _maLoaiTinhTrangSource = null;

			[Browsable(false), XmlIgnore]
			public virtual QLTB.Entities.LoaiTinhTrang MaLoaiTinhTrangSource
			{
				get { return _maLoaiTinhTrangSource; }
				set { _maLoaiTinhTrangSource = value; }
			}
			/// <summary>
			/// Holds the Related member entity.
			/// </summary>
			private QLTB.Entities.ThietBi _maThietBiSource = null;

			[Browsable(false), XmlIgnore]
			public virtual QLTB.Entities.ThietBi MaThietBiSource
			{
				get { return _maThietBiSource; }
				set { _maThietBiSource = value; }
			}
			private QLTB.Entities.ChiTietHoatDongSuaChua _chiTietHoatDongSuaChuaMaHoatDongSuaChua;
			
			public QLTB.Entities.ChiTietHoatDongSuaChua ChiTietHoatDongSuaChua
			{
				get { return _chiTietHoatDongSuaChuaMaHoatDongSuaChua; }
				set { _chiTietHoatDongSuaChuaMaHoatDongSuaChua = value; }
			}
			#region ICloneable Members
				
			/// <summary>
			/// Returns a copy of this structure.
			/// </summary>
			public object Clone()
			{
				// The related entities are cloned one by one, with no shared dictionary. A
				// snapshot therefore holds its own copies rather than the live instances, and two
				// references to one object become two separate copies. Strings are shared because
				// they are immutable.
				HoatDongSuaChuaBase.HoatDongSuaChuaEntityData _tmp = new HoatDongSuaChuaBase.HoatDongSuaChuaEntityData();
				
				_tmp.MaHoatDongSuaChua = this.MaHoatDongSuaChua;
				_tmp.MaThietBi = this.MaThietBi;
				_tmp.MaLoaiTinhTrang = this.MaLoaiTinhTrang;
				_tmp.TrangThai = this.TrangThai;
				_tmp.NgayCapNhat = this.NgayCapNhat;
				_tmp.GhiChu = this.GhiChu;
				_tmp.MaCanBo = this.MaCanBo;
				if (this.MaCanBoSource != null)
					_tmp.MaCanBoSource = HoatDongSuaChuaBase.MakeCopyOf(this.MaCanBoSource) as QLTB.Entities.CanBo;
				if (this.MaLoaiTinhTrangSource != null)
					_tmp.MaLoaiTinhTrangSource = HoatDongSuaChuaBase.MakeCopyOf(this.MaLoaiTinhTrangSource) as QLTB.Entities.LoaiTinhTrang;
				if (this.MaThietBiSource != null)
					_tmp.MaThietBiSource = HoatDongSuaChuaBase.MakeCopyOf(this.MaThietBiSource) as QLTB.Entities.ThietBi;
				if (_chiTietHoatDongSuaChuaMaHoatDongSuaChua != null)
					_tmp.ChiTietHoatDongSuaChua = (QLTB.Entities.ChiTietHoatDongSuaChua)HoatDongSuaChuaBase.MakeCopyOf(this.ChiTietHoatDongSuaChua);
				// The state is copied so that restoring from a snapshot also restores EntityState.
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}	
			/// <summary>
			/// Makes a deep copy of this tructure.
			/// </summary>
			/// <param name="existingCopies">The existing copies.</param>
			public object Clone(IDictionary existingCopies)
			{
				// Unlike the record's own Copy, this does not add the new data object to the
				// dictionary.
				if (existingCopies == null)
					existingCopies = new Hashtable();

				HoatDongSuaChuaBase.HoatDongSuaChuaEntityData _tmp = new HoatDongSuaChuaBase.HoatDongSuaChuaEntityData();
				
				_tmp.MaHoatDongSuaChua = this.MaHoatDongSuaChua;
				_tmp.MaThietBi = this.MaThietBi;
				_tmp.MaLoaiTinhTrang = this.MaLoaiTinhTrang;
				_tmp.TrangThai = this.TrangThai;
				_tmp.NgayCapNhat = this.NgayCapNhat;
				_tmp.GhiChu = this.GhiChu;
				_tmp.MaCanBo = this.MaCanBo;
				if (this.MaCanBoSource != null && existingCopies.Contains(this.MaCanBoSource))
					_tmp.MaCanBoSource = existingCopies[this.MaCanBoSource] as QLTB.Entities.CanBo;
				else 
					_tmp.MaCanBoSource = HoatDongSuaChuaBase.MakeCopyOf(this.MaCanBoSource, existingCopies) as QLTB.Entities.CanBo;
				if (this.MaLoaiTinhTrangSource != null && existingCopies.Contains(this.MaLoaiTinhTrangSource))
					_tmp.MaLoaiTinhTrangSource = existingCopies[this.MaLoaiTinhTrangSource] as QLTB.Entities.LoaiTinhTrang;
				else 
					_tmp.MaLoaiTinhTrangSource = HoatDongSuaChuaBase.MakeCopyOf(this.MaLoaiTinhTrangSource, existingCopies) as QLTB.Entities.LoaiTinhTrang;
				if (this.MaThietBiSource != null && existingCopies.Contains(this.MaThietBiSource))
					_tmp.MaThietBiSource = existingCopies[this.MaThietBiSource] as QLTB.Entities.ThietBi;
				else 
					_tmp.MaThietBiSource = HoatDongSuaChuaBase.MakeCopyOf(this.MaThietBiSource, existingCopies) as QLTB.Entities.ThietBi;
				_tmp.ChiTietHoatDongSuaChua = (QLTB.Entities.ChiTietHoatDongSuaChua)HoatDongSuaChuaBase.MakeCopyOf(this.ChiTietHoatDongSuaChua, existingCopies);
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}	
			#endregion		
		}	
		#endregion Entity Data Class
	}
}  // end namespace
