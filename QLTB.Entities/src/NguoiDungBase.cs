/*
 * NguoiDungBase keeps a user record's six fields and its entity state in a nested
 * NguoiDungEntityData holder, so a snapshot can be taken or restored by copying or swapping the
 * holder. Each property setter acts only on a real change: it raises ColumnChanging, stores the
 * value, moves Unchanged to Changed, raises ColumnChanged (which also notifies the parent TList)
 * and then PropertyChanged. BeginEdit, CancelEdit and EndEdit keep a short-lived backup for data
 * binding. AcceptChanges and CancelChanges keep a separate committed snapshot, which
 * IsPropertyChanged and HasDataChanged compare against. Copy, Clone and the equality methods all
 * work field by field.
 */
#region Using Directives

using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace QLTB.Entities
{
	///<summary>
	/// An object representation of the 'NguoiDung' table.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	[System.ComponentModel.DataObject]
	public abstract class NguoiDungBase : EntityBase, INguoiDung, IEntityId<NguoiDungKey>, System.ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable
	{		
		#region Variable Declarations

		/// <summary>
		/// Holds the live values and the entity state. CancelEdit and CancelChanges replace the
		/// whole object, so no reference to it should be kept.
		/// </summary>
		private NguoiDungEntityData entityData;
		/// <summary>
		/// Committed snapshot written by AcceptChanges and null until then. IsPropertyChanged and
		/// HasDataChanged return false while it is null.
		/// </summary>
		private NguoiDungEntityData _originalData;
		/// <summary>
		/// Filled on the first read of EntityTrackingKey from the Id at that moment and not rebuilt
		/// when Id changes later.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// This field and the handler fields below are NonSerialized, so a deserialized entity has
		/// no parent list and no subscribers.
		/// </summary>
		[NonSerialized] private TList<NguoiDung> parentCollection;
		[NonSerialized] private NguoiDungEventHandler columnChanging;		
		[NonSerialized] private NguoiDungEventHandler columnChanged = null;	
		[NonSerialized] private CancelAddNewEventHandler cancelAddNew = null;

		/// <summary>
		/// backupData is the copy taken by BeginEdit. inTxn is true from BeginEdit until EndEdit or
		/// CancelEdit.
		/// </summary>
		NguoiDungEntityData backupData = null;	
		bool inTxn = false;	

		/// <summary>
		/// Created on first use by the EntityId getter.
		/// </summary>
		private NguoiDungKey _entityId;
		#endregion
		#region Events
		///<summary>
		/// Occurs when a value is being changed for the specified column.
		///</summary>
		///<remarks>
		/// Raised before a value is changed for an existing row.
		///</remarks>
		public event NguoiDungEventHandler ColumnChanging
		{
			add { columnChanging += value;}
			remove { columnChanging -= value;}
		}
		///<summary>
		/// Occurs after a value has been changed for the specified column.
		///</summary>
		///<remarks>
		/// Raised after a value is changed for an existing row.
		///</remarks>
		public event NguoiDungEventHandler ColumnChanged
		{
			add { columnChanged += value;}
			remove { columnChanged -= value;}
		} 
		#endregion
		/// <summary>
		/// Only stored and returned for IComponent.
		/// </summary>
		private System.ComponentModel.ISite _site = null;

		#region Constructors
		///<summary>
		/// Creates a new <see cref="NguoiDungBase"/> instance.
		///</summary>
		public NguoiDungBase()
		{
			// A new holder starts in EntityState.Added, so new entities count as added.
			entityData = new NguoiDungEntityData();
			backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="NguoiDungBase"/> instance.
		///</summary>
		///<param name="_hoTen"></param>
		///<param name="_tenTruyCap"></param>
		///<param name="_matKhau"></param>
		///<param name="_maTruyCap"></param>
		///<param name="_ngayCapNhat"></param>
		
		public NguoiDungBase(string _hoTen, string _tenTruyCap, string _matKhau, string _maTruyCap, System.DateTime _ngayCapNhat)
		{
			entityData = new NguoiDungEntityData();
			backupData = null;

			// The values go through the setters, but no handlers are attached yet, and the state
			// stays Added because setters only move Unchanged to Changed.
			this.HoTen = _hoTen;
			this.TenTruyCap = _tenTruyCap;
			this.MatKhau = _matKhau;
			this.MaTruyCap = _maTruyCap;
			this.NgayCapNhat = _ngayCapNhat;
		}
				
		///<summary>
		/// Creates a new <see cref="NguoiDung"/> instance.
		///</summary>
		public static NguoiDung CreateNguoiDung(string _hoTen, string _tenTruyCap, string _matKhau, string _maTruyCap, System.DateTime _ngayCapNhat)
		{
			// Id is not set here and stays 0.
			NguoiDung newNguoiDung = new NguoiDung();
			newNguoiDung.HoTen = _hoTen;
			newNguoiDung.TenTruyCap = _tenTruyCap;
			newNguoiDung.MatKhau = _matKhau;
			newNguoiDung.MaTruyCap = _maTruyCap;
			newNguoiDung.NgayCapNhat = _ngayCapNhat;
			return newNguoiDung;
		}
		#endregion

		#region Public Properties

		/// <summary>
		///		
		/// </summary>
		[DataObjectField(true, true, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		[ReadOnly(false)]
		public virtual System.Int32 Id
		{
			get { return entityData.Id; }

			set
			{
				// An equal value returns without raising any event or changing state.
				if(entityData.Id != value)
				{
					// OnColumnChanging receives the old value. OnColumnChanged below reads the
					// field after assignment, so it receives the new one.
					OnColumnChanging(NguoiDungColumn.Id, entityData.Id);
					entityData.Id = value;
					// Keeps the key returned by EntityId in step with the field; reading EntityId
					// creates the key if needed.
					this.EntityId.Id = value;
					// Only Unchanged moves to Changed. An Added entity stays Added after edits.
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(NguoiDungColumn.Id, entityData.Id);
					OnPropertyChanged("Id");
				}
			}
		}	
		
		/// <summary>
		///		
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.String HoTen
		{
			get { return entityData.HoTen; }
			set
			{
				// String fields compare by value with !=, so null and empty string count as
				// different values.
				if(entityData.HoTen != value)
				{
					OnColumnChanging(NguoiDungColumn.HoTen, entityData.HoTen);
					entityData.HoTen = value;
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(NguoiDungColumn.HoTen, entityData.HoTen);
					OnPropertyChanged("HoTen");
				}
			}
		}	
		
		/// <summary>
		///		
		/// </summary>
		[DataObjectField(false, false, false, 50)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.String TenTruyCap
		{
			get { return entityData.TenTruyCap; }
			set
			{
				if(entityData.TenTruyCap != value)
				{
					OnColumnChanging(NguoiDungColumn.TenTruyCap, entityData.TenTruyCap);
					entityData.TenTruyCap = value;
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(NguoiDungColumn.TenTruyCap, entityData.TenTruyCap);
					OnPropertyChanged("TenTruyCap");
				}
			}
		}	
		
		/// <summary>
		///		
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.String MatKhau
		{
			get { return entityData.MatKhau; }
			set
			{
				if(entityData.MatKhau != value)
				{
					OnColumnChanging(NguoiDungColumn.MatKhau, entityData.MatKhau);
					entityData.MatKhau = value;
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(NguoiDungColumn.MatKhau, entityData.MatKhau);
					OnPropertyChanged("MatKhau");
				}
			}
		}	
		
		/// <summary>
		///		
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.String MaTruyCap
		{
			get { return entityData.MaTruyCap; }
			set
			{
				if(entityData.MaTruyCap != value)
				{
					OnColumnChanging(NguoiDungColumn.MaTruyCap, entityData.MaTruyCap);
					entityData.MaTruyCap = value;
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(NguoiDungColumn.MaTruyCap, entityData.MaTruyCap);
					OnPropertyChanged("MaTruyCap");
				}
			}
		}	
		
		/// <summary>
		///		
		/// </summary>
		[DataObjectField(false, false, false)]
		[Bindable(BindableSupport.Yes)]
		[Description("")]
		public virtual System.DateTime NgayCapNhat
		{
			get { return entityData.NgayCapNhat; }
			set
			{
				// DateTime values compare with != as well. The default NgayCapNhat is
				// DateTime.MinValue.
				if(entityData.NgayCapNhat != value)
				{
					OnColumnChanging(NguoiDungColumn.NgayCapNhat, entityData.NgayCapNhat);
					entityData.NgayCapNhat = value;
					if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					OnColumnChanged(NguoiDungColumn.NgayCapNhat, entityData.NgayCapNhat);
					OnPropertyChanged("NgayCapNhat");
				}
			}
		}	
		
		#endregion

		#region Validation
		/// <summary>
		/// Validates all field properties using all or specifed validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{	
			//strings
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.NotNull, 
				new QLTB.Entities.Validation.ValidationRuleArgs("HoTen", "Ho Ten"));
			
			// Each string column gets a not-null rule paired with a maximum length equal to the
			// length in its DataObjectField attribute. Id and NgayCapNhat get no rules.
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.StringMaxLength,
				new QLTB.Entities.Validation.CommonRules.MaxLengthRuleArgs("HoTen", "Ho Ten",100));
			

			//strings
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.NotNull, 
				new QLTB.Entities.Validation.ValidationRuleArgs("TenTruyCap", "Ten Truy Cap"));
			
			// TenTruyCap is limited to 50 characters, while the other three strings allow 100.
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.StringMaxLength,
				new QLTB.Entities.Validation.CommonRules.MaxLengthRuleArgs("TenTruyCap", "Ten Truy Cap",50));
			

			//strings
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.NotNull, 
				new QLTB.Entities.Validation.ValidationRuleArgs("MatKhau", "Mat Khau"));
			
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.StringMaxLength,
				new QLTB.Entities.Validation.CommonRules.MaxLengthRuleArgs("MatKhau", "Mat Khau",100));
			

			//strings
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.NotNull, 
				new QLTB.Entities.Validation.ValidationRuleArgs("MaTruyCap", "Ma Truy Cap"));
			
			ValidationRules.AddRule(QLTB.Entities.Validation.CommonRules.StringMaxLength,
				new QLTB.Entities.Validation.CommonRules.MaxLengthRuleArgs("MaTruyCap", "Ma Truy Cap",100));
			
		}
		#endregion
		
		#region Data Properties	
		/// <summary>
		///		The name of the underlying database table.
		/// </summary>
		/// <value>NguoiDung</value>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "NguoiDung"; }
		}
		
		/// <summary>
		///		Gets a string array of all the columns within the NguoiDung table.
		/// </summary>
		/// <value>The columns for this table.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override String[] TableColumns
		{
			get
			{
				// Builds a new array on each read, in the same order as the properties, so a
				// caller that changes it affects nothing else.
				string[] _tableColumns = new string[] 
				{ 
					@"Id",
					@"HoTen",
					@"TenTruyCap",
					@"MatKhau",
					@"MaTruyCap",
					@"NgayCapNhat"
				};
				return _tableColumns;
			}
		}


		#endregion
	
		#region Data Methods
		
		///<summary>
		/// Occurs when adding a new item is cancelled.
		///</summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			add { cancelAddNew += value;}
			remove { cancelAddNew -= value;}
		}
		
		/// <summary>	
		/// Fires the CancelAddNew event.
		/// </summary>	
		public void OnCancelAddNew()
		{
			// Does nothing when entity events are suppressed or no handler is attached.
			if (!SuppressEntityEvents) { if ((!(this.cancelAddNew == null))) 
			{
				this.cancelAddNew(this, System.EventArgs.Empty);
			} }
		}
		
		///<summary>
		/// Begins an edit on an object.
		///</summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A repeated BeginEdit is ignored, so the backup always holds the values from the
			// first call.
			if (!inTxn)
			{
				backupData = entityData.Clone() as NguoiDungEntityData;
				inTxn = true;
			}
		}
		
		///<summary>
		/// Discards changes since the last BeginEdit call.
		///</summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Swaps the whole holder back, EntityState included, without raising ColumnChanged
				// or PropertyChanged for the restored values.
				entityData = backupData;
				backupData = null;
				inTxn = false;

				// An entity flagged bindingIsNew is also taken out of its parent list, if it has
				// one.
				if(bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove((NguoiDung)this);
				}
			}
		}
		
		///<summary>
		/// Pushes changes since the last BeginEdit or IBindingList.AddNew call into the underlying object.
		///</summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// When the entity is dirty, one flagged as new by binding becomes Added, and an
				// existing Unchanged one becomes Changed.
				if (this.IsDirty)
				{					
					if (bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing was dirty, so a later edit treats the entity as
				// existing.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the parent collection of this object.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]	
		public override object ParentCollection
		{
			get { return parentCollection; }
			set
			{ 		
				// The "as" cast means a value of any other type sets the parent to null without an
				// error.
				parentCollection = value as TList<NguoiDung>;
			}
		}
		
		///<summary>
		/// Notifies the parent collection that this entity has changed.
		///</summary>		
		private void OnEntityChanged()
		{
			// Skipped while an edit is open, so changes made between BeginEdit and EndEdit send no
			// EntityChanged notice from here.
			if(!(this.SuppressEntityEvents) && !inTxn && parentCollection != null)
			
			{
				parentCollection.EntityChanged(this as NguoiDung);
			}
		}

		protected virtual NguoiDung Copy(System.Collections.IDictionary existingCopies)
		{
			// Records this-to-copy before setting fields. Hashtable.Add throws ArgumentException
			// if the dictionary passed in already holds this entity.
			if(existingCopies == null){ existingCopies = new System.Collections.Hashtable(); }
			
			NguoiDung copy = new NguoiDung();
			existingCopies.Add(this, copy);
			// Events are suppressed on the copy while it is filled. _originalData, the parent
			// list, the handlers and the tracking key are not copied.
			copy.SuppressEntityEvents = true;
			copy.Id = this.Id;
			copy.HoTen = this.HoTen;
			copy.TenTruyCap = this.TenTruyCap;
			copy.MatKhau = this.MatKhau;
			copy.MaTruyCap = this.MaTruyCap;
			copy.NgayCapNhat = this.NgayCapNhat;
			// The state is copied last so the result matches the source. The setters above would
			// leave the copy's starting Added state alone anyway.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Performs a copy of the current <see cref="NguoiDung">NguoiDung</see> object.
		/// </summary>
		/// <returns>A copy of the current <see cref="NguoiDungBase">NguoiDung</see> entity.</returns>
		public virtual NguoiDung Copy()
		{
			// Passing null makes Copy start a new dictionary.
			return this.Copy(null);
		}

		///<summary>
		/// Create a copy of this class instance.
		///</summary>
		/// <returns>
		/// A copy of the current <see cref="NguoiDung">NguoiDung</see> class object.
		/// </returns>
		public object Clone()
		{
			// Gives the same result as Copy(), typed as object for ICloneable.
			return this.Copy(null);
		}
		
		///<summary>
		/// Create a copy of this class instance.
		///</summary>
		/// <param name="existingCopies">An Hashtable of existing copies of the
		/// class to prevent recursive cloning.</param>
		/// <returns>
		/// A copy of the current entity.
		/// </returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Clone this object. This method does not require the use of casting. 
		/// NOTE: If the object does not support cloning a NotSupportedException will be thrown. 
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public static object MakeCopyOf(object x)
		{
			// Null comes back as null. Objects that cannot clone themselves throw
			// NotSupportedException.
			if (x == null)
			{ 
				return null;
			}
			 
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Clone this object. This method does not require the use of casting. NOTE:
		/// If the object does not support cloning a NotSupportedException will be
		/// thrown. Objects implementing ICloneableEx are cloned with the given
		/// dictionary of existing copies.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="existingCopies"></param>
		/// <returns></returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
			{
				return null;
			}
			 
			// ICloneableEx is tested first, so a type implementing both interfaces gets the
			// dictionary-aware clone.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			
			if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Create a deep copy of this class instance.
		/// </summary>
		/// <returns>
		/// A deep copy of this entity class.
		/// </returns>
		public virtual NguoiDung DeepCopy()
		{
			
			return EntityHelper.Clone<NguoiDung>(this as NguoiDung);

		}

		///<summary>
		/// Resets the object to the last committed state.
		///</summary>
		public override void CancelChanges()
		{
			(this as System.ComponentModel.IEditableObject).CancelEdit();
			// Runs after any open BeginEdit has been cancelled, and restores a clone of the
			// committed snapshot so later edits cannot alter it. Without a snapshot it resets to a
			// new holder: Id 0, empty strings, NgayCapNhat MinValue and state Added.
			entityData = null;
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as NguoiDungEntityData;
			} else {
				entityData = new NguoiDungEntityData();
			}
		}

		/// <summary>
		/// Accepts changes to the object and keeps the current
		/// values as the original data.
		/// </summary>
		public override void AcceptChanges()
		{			
			// The base class runs first, and then the snapshot is taken from the current holder.
			// The clone keeps the snapshot separate from later edits.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as NguoiDungEntityData;
		}
		
		/// <summary>
		/// Determines whether the specific <see cref="NguoiDung">NguoiDung</see> property has changed.
		/// </summary>
		///<param name="column">
		///	The <see cref="NguoiDungColumn">NguoiDungColumn</see> enum value.
		///</param>
		///<returns>
		/// 	<c>true</c> if the property changed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsPropertyChanged(NguoiDungColumn column)
		{
			// Any column value without a case here reports no change.
			if (_originalData == null) return false;
			switch(column)
			{
				case NguoiDungColumn.Id:
					return entityData.Id != _originalData.Id;
				case NguoiDungColumn.HoTen:
					return entityData.HoTen != _originalData.HoTen;
				case NguoiDungColumn.TenTruyCap:
					return entityData.TenTruyCap != _originalData.TenTruyCap;
				case NguoiDungColumn.MatKhau:
					return entityData.MatKhau != _originalData.MatKhau;
				case NguoiDungColumn.MaTruyCap:
					return entityData.MaTruyCap != _originalData.MaTruyCap;
				case NguoiDungColumn.NgayCapNhat:
					return entityData.NgayCapNhat != _originalData.NgayCapNhat;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether the <see cref="NguoiDungBase">NguoiDung</see> class has changed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the class changed; otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged()
		{
			// Every field is compared, and the result is true if any one differs from the
			// snapshot.
			bool isChanged = false;
			if (_originalData == null) return isChanged;
			isChanged |= (entityData.Id != _originalData.Id);
			isChanged |= (entityData.HoTen != _originalData.HoTen);
			isChanged |= (entityData.TenTruyCap != _originalData.TenTruyCap);
			isChanged |= (entityData.MatKhau != _originalData.MatKhau);
			isChanged |= (entityData.MaTruyCap != _originalData.MaTruyCap);
			isChanged |= (entityData.NgayCapNhat != _originalData.NgayCapNhat);
			return isChanged;
		}

		/// <summary>
		/// Gets the original entity object built from the data
		/// when the entity object was loaded
		/// </summary>
		/// <returns>A <see cref="NguoiDung"/> object.</returns>
		public NguoiDung GetOriginalEntity()
		{
			// CreateNguoiDung never sets Id, so the rebuilt entity has Id 0 and state Added
			// whatever the snapshot held. Without a snapshot, a copy of the current entity is
			// returned instead.
			if(_originalData != null)
				return NguoiDungBase.CreateNguoiDung(_originalData.HoTen, _originalData.TenTruyCap, _originalData.MatKhau, _originalData.MaTruyCap, _originalData.NgayCapNhat);
			else
				return (NguoiDung)this.Clone();
		}

		public override bool Equals(object Object1)
		{
			// Null, DBNull and objects of other types give false. Any NguoiDungBase is compared
			// field by field through ValueEquals.
			if ( Object1 != null && Object1 != System.DBNull.Value && Object1 is NguoiDungBase)
				return NguoiDungBase.ValueEquals(this, (NguoiDungBase)Object1);
			else
				return false;
		}
		
		public override int GetHashCode()
		{
			// XOR of the six field hashes, so the hash changes whenever a field changes. A null
			// string field throws NullReferenceException here.
			return (Id.GetHashCode() ^ HoTen.GetHashCode() ^ TenTruyCap.GetHashCode() ^ MatKhau.GetHashCode() ^ MaTruyCap.GetHashCode() ^ NgayCapNhat.GetHashCode());
			
		}
		
		
		/// <summary>
		/// Compares the <see cref="NguoiDungBase"/> object with the specified object.
		/// </summary>
		/// <param name="toObject">The <see cref="NguoiDung"/> object to compare to.</param>
		/// <returns>
		/// 	<c>true</c> if the class instance properties 
		/// are equal to the corresponding properties in this instance; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(NguoiDungBase toObject)
		{
			// A null argument gives false, whereas ValueEquals(null, null) gives true.
			if (toObject == null)
				return false;
			
			return NguoiDungBase.ValueEquals(this, toObject);
		}

		///<summary>
		///</summary>
		///<param name="Object1"></param>
		///<param name="Object2"></param>
		///<returns></returns>
		public static bool ValueEquals(NguoiDungBase Object1, NguoiDungBase Object2)
		{
			// Both null counts as equal. Exactly one null counts as unequal, which the XOR below
			// checks.
			if (Object1 == null && Object2 == null)
			return true;

			if (Object1 == null ^ Object2 == null)
			return false;
			
			// EntityState is not compared, so an Added copy equals a Changed original that has the
			// same six values.
			bool isEqual = true;
			if(Object1.Id != Object2.Id)
				isEqual = false;
			if(Object1.HoTen != Object2.HoTen)
				isEqual = false;
			if(Object1.TenTruyCap != Object2.TenTruyCap)
				isEqual = false;
			if(Object1.MatKhau != Object2.MatKhau)
				isEqual = false;
			if(Object1.MaTruyCap != Object2.MaTruyCap)
				isEqual = false;
			if(Object1.NgayCapNhat != Object2.NgayCapNhat)
				isEqual = false;
			return isEqual;
		}

		/// <summary>
		/// Gets the System.ComponentModel.ISite of the System.ComponentModel.Component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		/// Represents the method that will handle the <see cref="Disposed">Disposed</see> event of a <see cref="EntityBase">EntityBase</see>.
		/// </summary>
		[field:NonSerialized]
		public event System.EventHandler Disposed;
		
		/// <summary>
		/// Releases all resources used by the <see cref="EntityBase">EntityBase</see>.
		/// </summary>
		public virtual void Dispose()
		{			
			// The parent link is cleared before Disposed is raised, so handlers already see no
			// parent.
			parentCollection = null;

			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary> 
		/// Releases the unmanaged resources used by the <see cref="EntityBase">EntityBase</see> and optionally releases the managed resources. 
		/// </summary> 
		/// <param name="disposing"> 
		/// <c>true</c> to release both managed and unmanaged resources;
		/// <c>false</c> to release only unmanaged resources.
		/// </param> 
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the disposing path.
			if (disposing)
			{
				if ((this.Disposed != null)) 
				{ 
					this.Disposed(this, System.EventArgs.Empty); 
				}
			}		
		}

		#endregion
		#region EntityId
		/// <summary>
		/// The Entity Id.
		/// </summary>
		[XmlIgnore]
		public virtual NguoiDungKey EntityId
		{
			get
			{
				// The key is built from this entity the first time it is read.
				if (_entityId == null)
					_entityId = new NguoiDungKey(this);
					
				return  _entityId ;
			}
			
			set
			{
				if(value != null)
				{
					// Points the key's Entity back at this instance before it is stored.
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		#region EntityState and Tracking
		
		
		///<summary>
		/// Defines the state of the entity.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			// The state lives in the holder, so swapping the holder in CancelEdit or CancelChanges
			// also restores the state.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		
		/// <summary>
		/// Gets the name of the entity concatenate with the entity ID joining the two with a pipe '|'.
		/// </summary>
		/// <value>A <see cref="System.String">System.String</see> object.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// For example, Id 5 gives "NguoiDung|5". The result is cached from then on.
				if(entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("NguoiDung")
						.Append("|").Append(Id.ToString())
						.ToString();
						
				return this.entityTrackingKey;
			}
			
			set
			{
				// A null value is ignored, so once the key is cached it cannot be cleared this
				// way.
				if(null != value)
					this.entityTrackingKey = value;
			}
		}
		#endregion

		#region ToString Method

		/// <summary>
		/// Gets text description of current instance of
		/// the entity.
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{	
			// Prints the type name, then each field on its own line prefixed with "- ", then an
			// error line only when Error is not empty.
			return String.Format(System.Globalization.CultureInfo.InvariantCulture, @"{7}{6}- Id: {0}{6}- HoTen: {1}{6}- TenTruyCap: {2}{6}- MatKhau: {3}{6}- MaTruyCap: {4}{6}- NgayCapNhat: {5}{6}{8}"
				, Id
				, HoTen
				, TenTruyCap
				, MatKhau
				, MaTruyCap
				, NgayCapNhat
				, System.Environment.NewLine
				, GetType()
				, this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error)
			);
		}
		#endregion Tostring Method

		#region IEntityColumns methods
		///<summary>
		/// Fires the ColumnChanging event.
		///</summary>
		public virtual void OnColumnChanging(NguoiDungColumn column)
		{
			// Passes null as the value.
			this.OnColumnChanging(column, null);		
		}
		
		///<summary>
		/// Fires the ColumnChanged event.
		///</summary>
		public virtual void OnColumnChanged(NguoiDungColumn column)
		{
			this.OnColumnChanged(column, null);			
		}
		
		
		///<summary>
		/// Fires the ColumnChanging event.
		///</summary>
		public virtual void OnColumnChanging(NguoiDungColumn column, object value)
		{
			// Stops tracking a tracked entity that is not Added when the manager does not track
			// changed entities. This happens even when entity events are suppressed.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents) { if ((!(this.columnChanging == null))) 
			{
				this.columnChanging(this, new NguoiDungEventArgs(column, value));
			} }		
		}

		///<summary>
		/// Fires the ColumnChanged event.
		///</summary>
		public virtual void OnColumnChanged(NguoiDungColumn column, object value)
		{
			// Suppression skips both the ColumnChanged event and the parent-list notice, which
			// follows the event.
			if (!SuppressEntityEvents) 
			{
				if ((!(this.columnChanged == null))) 
				{
					this.columnChanged(this, new NguoiDungEventArgs(column, value));
				}
				this.OnEntityChanged();
			}			
		}
		
		#endregion
		/// <summary>
		/// Plain field holder behind the entity's properties, with public fields. String fields
		/// start empty rather than null.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class NguoiDungEntityData : System.ICloneable, ICloneableEx
		{
			public System.Int32 Id;
			
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState{get { return currentEntityState; }set { currentEntityState = value; }}
			/// <summary>
			/// New holders, and so new entities, start as Added.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			public System.String HoTen = string.Empty;
			
			public System.String TenTruyCap = string.Empty;
			
			public System.String MatKhau = string.Empty;
			
			public System.String MaTruyCap = string.Empty;
			
			public System.DateTime NgayCapNhat = DateTime.MinValue;
			#region ICloneable
			///<summary>
			/// The Clone interface does not require the use of casting.
			///</summary>
			public object Clone()
			{
				// Strings are immutable, so a field-by-field copy leaves the original and the copy
				// independent.
				NguoiDungEntityData copy = new NguoiDungEntityData();
				copy.Id = this.Id;
				copy.HoTen = this.HoTen;
				copy.TenTruyCap = this.TenTruyCap;
				copy.MatKhau = this.MatKhau;
				copy.MaTruyCap = this.MaTruyCap;
				copy.NgayCapNhat = this.NgayCapNhat;
				copy.EntityState = this.EntityState;
				return copy;
			}

			///<summary>
			/// The Clone interface does not require the use of casting.
			///</summary>
			public object Clone(System.Collections.IDictionary existingCopies)
			{
				// Produces the same field-by-field copy as Clone().
				if (existingCopies == null)
					existingCopies = new System.Collections.Hashtable();
					
				NguoiDungEntityData copy = new NguoiDungEntityData();
				copy.Id = this.Id;
				copy.HoTen = this.HoTen;
				copy.TenTruyCap = this.TenTruyCap;
				copy.MatKhau = this.MatKhau;
				copy.MaTruyCap = this.MaTruyCap;
				copy.NgayCapNhat = this.NgayCapNhat;
				copy.EntityState = this.EntityState;
				return copy;
			}
			#endregion
		}

		///<summary>
		/// Represents a method that handles the <see cref="CancelAddNew">CancelAddNew</see> event of a <see cref="NguoiDungBase">NguoiDung</see> class.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
	
	}//End class
}
