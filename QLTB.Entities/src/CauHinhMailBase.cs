using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using QLTB.Entities;
using QLTB.Entities.Validation;


namespace QLTB.Entities
	{
	/// <summary>
	/// The record's values and state live in entityData; this class swaps that object to back up,
	/// restore and snapshot edits, so assigning it raises no change events.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class CauHinhMailBase : EntityBase, ICauHinhMail, IEntityId<CauHinhMailKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
		{
		#region Variable Declarations

		private CauHinhMailEntityData entityData;
		/// <summary>
		/// Baseline from the last AcceptChanges, read by CancelChanges, IsPropertyChanged,
		/// HasDataChanged and GetOriginalEntity. It stays null until AcceptChanges runs.
		/// </summary>
		private CauHinhMailEntityData _originalData;  
		/// <summary>
		/// Holds the state from the first BeginEdit until EndEdit or CancelEdit, and is null
		/// outside an edit.
		/// </summary>
		private CauHinhMailEntityData backupData;
		
		///<summary>
		/// The key used for tracking this entity.
		///</summary>
		private string entityTrackingKey;
		

		// Member variables of IEditableObject
		[NonSerialized]
		private	TList< CauHinhMail > parentCollection;
		
		/// <summary>
		/// Handlers and the parent list are not serialized, so a deserialized instance or a
		/// DeepCopy result starts with no listeners and no parent.
		/// </summary>
		[NonSerialized]
		private	CauHinhMailEventHandler columnChanging;
		
		[NonSerialized]
		private	CauHinhMailEventHandler columnChanged;
		
		[NonSerialized]
		private	CancelAddNewEventHandler cancelAddNew;
		
		[NonSerialized]
		private	EventHandler disposed;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is set, the parent list is
		/// not told about column changes.
		/// </summary>
		private bool inTxn = false;

		#endregion
		
		#region Column Events

		/// <summary>
		/// Occurs when a column of this instance is about to change.
		/// </summary>
		public event CauHinhMailEventHandler ColumnChanging
			{
			// Explicit accessors keep the handlers in the non-serialized field above.
			add {columnChanging = (CauHinhMailEventHandler)Delegate.Combine(columnChanging, value);}
			remove {columnChanging = (CauHinhMailEventHandler)Delegate.Remove(columnChanging, value);}
			}

		/// <summary>
		/// Occurs when a column of this instance has changed.
		/// </summary>
		public event CauHinhMailEventHandler ColumnChanged
			{
			add {columnChanged = (CauHinhMailEventHandler)Delegate.Combine(columnChanged, value);}
			remove {columnChanged = (CauHinhMailEventHandler)Delegate.Remove(columnChanged, value);}
			}

		#endregion
		
		#region Standard Entity Constructors/Finalizers
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CauHinhMailBase"/> class.
		/// </summary>
		public CauHinhMailBase()
		{
			// A fresh data object starts in the Added state with Id 0, empty strings and false.
			entityData = new CauHinhMailEntityData();
			backupData = null;
		}
		#endregion Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="CauHinhMailBase"/> class.
		/// </summary>
		/// <param name="_tenMail"> A <see cref="System.String"/>instance.</param>
		/// <param name="_matKhau"> A <see cref="System.String"/>instance.</param>
		/// <param name="_trangThai"> A <see cref="System.Boolean"/>instance.</param>
		public CauHinhMailBase(string _tenMail, string _matKhau, bool _trangThai)
		{
			entityData = new CauHinhMailEntityData();
			backupData = null;
			// These go through the setters, so column and property events fire. The state stays
			// Added because the setters only move Unchanged to Changed.
			TenMail = _tenMail;
			MatKhau = _matKhau;
			TrangThai = _trangThai;
		}

		/// <summary>
		///		Creates a new <see cref="CauHinhMail"/> object.
		/// </summary>
		/// <param name="_tenMail">A <see cref="System.String"/> instance.</param>
		/// <param name="_matKhau">A <see cref="System.String"/> instance.</param>
		/// <param name="_trangThai">A <see cref="System.Boolean"/> instance.</param>
		public static CauHinhMail CreateCauHinhMail(string _tenMail, string _matKhau, bool _trangThai)
		{
			CauHinhMail newCauHinhMail = new CauHinhMail();
			newCauHinhMail.TenMail = _tenMail;
			newCauHinhMail.MatKhau = _matKhau;
			newCauHinhMail.TrangThai = _trangThai;
				
			return newCauHinhMail;
		}
		#region Entity Properties

		[DataObjectField(true, true, false)]
		[Description("")]
		[ReadOnly(false), 
		Bindable(BindableSupport.Yes)]
		public virtual System.Int32 Id
			{
			get { return entityData.Id; }
			set
				{
				// Assigning an equal value is a no-op, so no events fire and the state is
				// untouched.
				if (entityData.Id == value)
					return;
      
				// The changing event gets the old value and the changed event gets the new one.
				OnColumnChanging(CauHinhMailColumn.Id, entityData.Id);
				entityData.Id = value;

				// Keeps the cached key in step with the new Id.
				EntityId.Id = value;
				// Only Unchanged moves to Changed. Added and any other state are left as they are,
				// so a new record is still inserted rather than updated.
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(CauHinhMailColumn.Id, entityData.Id);
				OnPropertyChanged("Id");
				}
			}

		/// <summary>
		/// The length of 100 here matches the StringMaxLength rule on this column.
		/// </summary>
		[DataObjectField(false, false, false, 100)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String TenMail
			{
			get { return entityData.TenMail; }
			set
				{
				if (entityData.TenMail == value)
					return;
      
				OnColumnChanging(CauHinhMailColumn.TenMail, entityData.TenMail);
				entityData.TenMail = value;
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(CauHinhMailColumn.TenMail, entityData.TenMail);
				OnPropertyChanged("TenMail");
				}
			}

		[DataObjectField(false, false, false, 100)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.String MatKhau
			{
			get { return entityData.MatKhau; }
			set
				{
				if (entityData.MatKhau == value)
					return;
      
				OnColumnChanging(CauHinhMailColumn.MatKhau, entityData.MatKhau);
				entityData.MatKhau = value;
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(CauHinhMailColumn.MatKhau, entityData.MatKhau);
				OnPropertyChanged("MatKhau");
				}
			}

		[DataObjectField(false, false, false)]
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		public virtual System.Boolean TrangThai
			{
			get { return entityData.TrangThai; }
			set
				{
				if (entityData.TrangThai == value)
					return;
      
				OnColumnChanging(CauHinhMailColumn.TrangThai, entityData.TrangThai);
				entityData.TrangThai = value;
				if (EntityState == EntityState.Unchanged)
				{
					EntityState = EntityState.Changed;
				}
				OnColumnChanged(CauHinhMailColumn.TrangThai, entityData.TrangThai);
				OnPropertyChanged("TrangThai");
				}
			}
		#endregion
    
		#region ValidationRules rules


		///<summary>
		/// Validates all rules.
		///</summary>
		protected override void AddValidationRules()
		{
			// TenMail and MatKhau must be non-null and at most 100 characters each. TrangThai, a
			// bool, needs no rule.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("TenMail", "Ten Mail"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TenMail", "Ten Mail", 100));

			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MatKhau", "Mat Khau"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MatKhau", "Mat Khau", 100));

		}
		#endregion // End of ValidationRules
	
		#region Source Table Properties

		///<summary>
		/// Source Table Name: 
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName 
		{
			get { return "CauHinhMail"; }
		}
		
		///<summary>
		/// Source Table Column List: 
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// A new array is returned on each read, so callers cannot change a shared list.
			get { return new string[] {	"Id", "TenMail", "MatKhau", "TrangThai"}; }
		}
		
		#endregion  // End Source Table Properties

		#region IEditable Members and Events
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		public event CancelAddNewEventHandler CancelAddNew
			{
			add {cancelAddNew = (CancelAddNewEventHandler)Delegate.Combine(cancelAddNew, value);}
			remove {cancelAddNew = (CancelAddNewEventHandler)Delegate.Remove(cancelAddNew, value);}
			}
		
		/// <summary>
		/// Fires only when entity events are not suppressed and someone is subscribed.
		/// </summary>
		public void OnCancelAddNew()
			{
			// Check to see if event should fire 
			if (SuppressEntityEvents == false && cancelAddNew != null)
				{
				cancelAddNew(this, EventArgs.Empty);
				}
			}

		void IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so the backup keeps the values from the first call.
			if (!inTxn)
			{
				backupData = entityData.Clone() as CauHinhMailEntityData;
				inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Restores the whole data object, state included, without raising column or
				// property events.
				entityData = backupData;
				backupData = null;
				inTxn = false;	
				// A row added through binding and then cancelled is taken out of its owning list.
				if (bindingIsNew)
				{
					if (parentCollection != null)
						parentCollection.Remove(this as CauHinhMail);
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{ 
				backupData = null;
				// With no unsaved changes the state is left alone. A new bound row that is dirty
				// becomes Added.
				if (IsDirty)
				{
					if (bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (EntityState == EntityState.Unchanged)
							EntityState = EntityState.Changed;
					}
				}
				// Cleared on every commit, so a later CancelEdit no longer removes the row from
				// its list.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region Parent Container property
		
		///<summary>
		/// Gets or sets the parent container.
		///</summary>
		///<remarks>
		/// A reference to the <see cref="TList{CauHinhMail}"/> instance that the <see cref="CauHinhMail"/> instance is contained in.
		/// </remarks>
		/// <value>A <see cref="TList{CauHinhMail}"/> instance.</value>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection 
		{
			get { return parentCollection; }
			// Anything that is not a TList of CauHinhMail is stored as null.
			set { parentCollection = value as TList< CauHinhMail >; }
		}

		
		
		private void OnEntityChanged()
		{
			// The owning list hears about changes only outside an edit and when events are not
			// suppressed.
			if (!SuppressEntityEvents  && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as CauHinhMail);
			}
		}
		#endregion Parent Container property
		
		#region Copy Methods

		/// <summary>
		/// Copies the values to the specified instance.
		/// </summary>
		protected virtual CauHinhMail Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			CauHinhMail copy = new CauHinhMail();
			// The copy is registered before its fields are filled so a graph walk can reuse it.
			// Hashtable keys use the value-based Equals, so a second entity with equal values
			// makes Add throw.
			existingCopies.Add(this, copy);
			// Events are suppressed so filling the copy notifies no listeners or parent.
			copy.SuppressEntityEvents = true;
			copy.Id = Id;
			copy.TenMail = TenMail;
			copy.MatKhau = MatKhau;
			copy.TrangThai = TrangThai;
			// The state is set after the setters so the copy ends with this instance's state, not
			// the Added it starts with.
			copy.EntityState = EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Will create a full copy of this instance. If you are not working in a distributed
		/// environment this is a better choice than the <see cref="DeepCopy"/> method.
		///</summary>
		public virtual CauHinhMail Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Will create a copy of this instance by calling the <see cref="Copy"/> method.
		/// </summary>
		/// <returns>Returns a copy of this entity.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// For internal use only.
		///</summary>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Returns a copy of the <see cref="Object"/> passed in.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Returns a copy of the <see cref="Object"/> passed in.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			// ICloneableEx is tried first so that existingCopies is shared across the copy.
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);
			else if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Will create a copy of tis instance. This method uses serialization
		/// to accomplish this task. If you are working in an non-distributed environment
		/// consider using the <see cref="Copy"/> method instead.
		///</summary>
		public virtual CauHinhMail DeepCopy()
		{
			// Serialization copies only the serialized fields, so handlers, the parent and the
			// site are not carried over.
			return EntityHelper.Clone<CauHinhMail>(this as CauHinhMail);
		}

		#endregion // End Copy Methods
		
		#region Misc Methods


		/// <summary>
		/// Cancels all changes made to this entity. This does not work 
		/// if you have enabled Change Tracking for this Entity or if 
		/// you have pulled this entity out of the <see cref="TList{T}"/> that it is a member of.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Any open edit is undone first, then the values are reset to the AcceptChanges
			// baseline.
			obj.CancelEdit();
 			
		    entityData = null;
		    
		    if (_originalData != null)
		    {
						entityData = _originalData.Clone() as CauHinhMailEntityData;
 		    }
		    else
		    {
		        // With no baseline the entity becomes blank: Id 0, empty strings, false, state
		        // Added.
		        entityData = new CauHinhMailEntityData();
		    }
 		}

	
		/// <summary>
		/// Accepts all changes made to this entity. After calling EndEdit, the changes made are actually made to the underlying DataRow.
		/// </summary>
		public override void AcceptChanges()
		{
		    base.AcceptChanges();
		    _originalData = null;
		    // The clone is a separate baseline, so later edits to entityData do not change it.
		    _originalData = entityData.Clone() as CauHinhMailEntityData;
		}
       
		/// <summary>
		/// Determines whether the specifed property specified has been modified. 
		/// </summary>
		/// <param name="column">The column.</param>
		public bool IsPropertyChanged(CauHinhMailColumn column) 
		{
		    // Compares against the AcceptChanges baseline. Without one, or for an unknown column,
		    // it returns false.
		    if (this._originalData == null) return false;
		    switch (column)
		    {
		        case CauHinhMailColumn.Id:
		            return (entityData.Id != this._originalData.Id);
		        case CauHinhMailColumn.TenMail:
		            return (entityData.TenMail != this._originalData.TenMail);
		        case CauHinhMailColumn.MatKhau:
		            return (entityData.MatKhau != this._originalData.MatKhau);
		        case CauHinhMailColumn.TrangThai:
		            return (entityData.TrangThai != this._originalData.TrangThai);
		    }
		    return false;
		}

		/// <summary>
		/// Determines whether the data has been modified. The difference with the <see cref="IsDirty"/> method, is
		/// that the <see cref="IsDirty"/> method returns true if the data has been modified and the object is still
		/// in edit mode for example if CancelEdit has not been called.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if data has changed otherwise, <c>false</c>.
		/// </returns>
		public bool HasDataChanged() 
		{
		    bool hasChanged = false;
		    // Without the AcceptChanges baseline it returns false as well. EntityState is not compared.
		    if (this._originalData == null) return hasChanged;
		    hasChanged = hasChanged || (entityData.Id != this._originalData.Id);
		    hasChanged = hasChanged || (entityData.TenMail != this._originalData.TenMail);
		    hasChanged = hasChanged || (entityData.MatKhau != this._originalData.MatKhau);
		    hasChanged = hasChanged || (entityData.TrangThai != this._originalData.TrangThai);
		    return hasChanged;
		}

		/// <summary>
		/// Returns the entity object in the original state.
		/// </summary>
		public CauHinhMail GetOriginalEntity()
		{
			// Id and state are not copied, so the result has Id 0 and is in the Added state.
			if (_originalData != null)
				return CreateCauHinhMail(_originalData.TenMail, _originalData.MatKhau, _originalData.TrangThai);

			// With no baseline, a copy of the current values is returned instead.
			return this.Clone() as CauHinhMail;
		}

		/// <summary>
		/// Used internally for performing automatic 
		/// Entity Tracking, Caching and Concurrency Checks
		/// </summary>
		public override bool  Equals(object Object1)
		{
			// Any CauHinhMailBase with equal column values counts as equal, whatever its state or
			// runtime subtype.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is CauHinhMailBase))
				return false;
			
			return ValueEquals(this, (CauHinhMailBase)Object1);
		}
		
        /// <summary>
		/// Gets a hash value based on all column values.
        /// </summary>
		public override int GetHashCode()
		{
			int hashCode = 0;
			// XOR over the same four columns that ValueEquals compares, so equal values give equal
			// hashes. The hash changes whenever a column changes.
			hashCode = hashCode ^ this.Id.GetHashCode();
			hashCode = hashCode ^ this.TenMail.GetHashCode();
			hashCode = hashCode ^ this.MatKhau.GetHashCode();
			hashCode = hashCode ^ this.TrangThai.GetHashCode();
			return hashCode;
		}
		
		/// <summary>
		/// Determines whether the values in this instance is identical to the supplied instance.
		/// </summary>
		public virtual bool Equals(CauHinhMailBase toObject)
		{
	        if (toObject == null)
	            return false;
            return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether all the values in the supplied instances are identical.
		/// </summary>
		public static bool ValueEquals(CauHinhMailBase Object1, CauHinhMailBase Object2)
		{
	        // Two nulls are equal, and exactly one null is unequal.
	        if (Object1 == null && Object2 == null)
                return true;                
	        if ((Object1 == null) ^ (Object2 == null)) 
                return false;

			// Compares Id and all three columns. EntityState is not part of equality.
			bool equal = true;
			if (Object1.Id != Object2.Id) equal = false;
			if (Object1.TenMail != Object2.TenMail) equal = false;
			if (Object1.MatKhau != Object2.MatKhau) equal = false;
			if (Object1.TrangThai != Object2.TrangThai) equal = false;

			return equal;
		}
		#endregion
		
		#region IComponent Members
		
		#region Site member

		private System.ComponentModel.ISite _site = null;
		
		/// <summary>
		/// Gets or sets the <see cref="T:System.ComponentModel.ISite"></see> associated with the <see cref="T:System.ComponentModel.Component"></see>.
		/// </summary>
		/// <returns>The <see cref="T:System.ComponentModel.ISite"></see> object associated with the component; or null, if the component does not have a site.</returns>
		/// <PermissionSet><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Write="*AllFiles*" PathDiscovery="*AllFiles*"/><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="UnmanagedCode, ControlEvidence"/><IPermission class="System.Diagnostics.EventLogPermission, System, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true"/></PermissionSet>
		///<remarks>
		/// The <see cref="Site">Site</see> property can be useful if, for instance, the object requires access to the physical container.
		/// For example, a component might want to see if it is being sited on a Form so it knows if it can access the form's controls.
		/// </remarks>
		[Browsable(false)]
		[XmlIgnore]
		[SoapIgnore]
		
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
            set { this._site = value; }
		}

		#endregion

		#region Disposed event handler

		// Define the member variables to hold the events  and aythe methods used to add and remove them.
		public event System.EventHandler Disposed
			{
			add {disposed = (EventHandler)Delegate.Combine(disposed, value);}
			remove {disposed = (EventHandler)Delegate.Remove(disposed, value);}
			}

		#endregion

		#region Dispose
		
		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="CauHinhMail"/>
		/// and optionally releases the managed resources.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is dropped before Disposed fires, so handlers see an instance
			// already detached from its list.
			parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <remarks>
		/// This method will dispose this instance.
		/// </remarks>
		/// <param name="disposing">If true it will dispose all managed resources, 
        /// otherwise the managed resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Support the Disposed event.
				if (disposed != null)
					disposed(this, EventArgs.Empty);
			}
		}


		#endregion
		
		#endregion

		#region Helper Properties

		// EntityId Type
		private CauHinhMailKey _entityId = null;

		/// <summary>
		/// Gets or sets the current Entitie's EntityId.
		/// </summary>		
		[XmlIgnore]
		public virtual CauHinhMailKey EntityId
		{
			get
			{
				// Created on first read and bound back to this instance.
				if (_entityId == null)
				{
					_entityId = new CauHinhMailKey(this); 			
				}
				return _entityId;
			}
			set
			{
				if (value != null)
				{
					// An assigned key is pointed at this instance. Null clears the cache, and the
					// next read builds a new key.
					value.Entity = this;	
				}
			
				_entityId = value; 		
				
			}
		}
		#endregion
	
		#region IRevertibleChangeTracking Members

		/// <summary>
		/// Gets or sets the current state of this entity.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion
		
		#region IChangeTracking Members

		/// <summary>
		/// Returns a key corresponding to the Entity type and object identifier.
		/// </summary>
		/// <remarks>
		/// This is used for optimistic concurrency control.
		/// </remarks>
		[XmlIgnore]
		public override string EntityTrackingKey
			{
			get
				{
				// Built once and cached, for example "CauHinhMail|5" for Id 5. A later Id change
				// does not update it.
				if ((object)entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("CauHinhMail").Append("|").Append(Id.ToString()).ToString();
				return entityTrackingKey;
				}
			set
				{
				// Assigning null is ignored and the current key is kept.
				if ((object)value != null)
					entityTrackingKey = value;
				}
			}
		#endregion
		#region ToString Methods
	
		/// <summary>
		/// Returns the current values of this instance as a string.
		/// </summary>
		public override string ToString()
		{
			// The type name comes first, then one line per column. The error line appears only
			// when Error is not empty.
			return string.Format(CultureInfo.InvariantCulture
				, "{5}{4}- Id: {0}{4}- TenMail: {1}{4}- MatKhau: {2}{4}- TrangThai: {3}{4}{6}"
				, Id
				, TenMail
				, MatKhau
				, TrangThai
				, Environment.NewLine
				, GetType()
				, Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)
			);
		}
		#endregion
		#region OnColumnChanging / OnColumnChanged Methods

		/// <summary>
		/// Called when a column in this instance is about to be changed.
		/// </summary>
		/// <param name="column">The column that is about to change value. Handy for code to reference column rather than compare on the text column name</param>
		public virtual void OnColumnChanging(CauHinhMailColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Called when a column in this instance has changed.
		/// </summary>
		/// <param name="column">The column that has changed. Handy for code to reference column rather than compare on the text column name</param>
		public virtual void OnColumnChanged(CauHinhMailColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Called when a column in this instance is about to be changed.		
		/// </summary>
		/// <remarks>
		/// Stops tracking this instance when it is tracked, not newly added and
		/// changed entities are not being tracked, then raises the <see cref="ColumnChanging"/> event.
		/// </remarks>
		/// <param name="column">The column that is about to change value. Handy for code to reference column rather than compare on the text column name</param>
		/// <param name="value">The current value of column.</param>
		public virtual void OnColumnChanging(CauHinhMailColumn column, object value)
			{
			// Remove this instance from the changed entities (if it is there).
			if (IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(entityTrackingKey);
			}
			
			// Check to see if event should fire 
			if (SuppressEntityEvents == false && columnChanging != null)
			{
				columnChanging(this, new CauHinhMailEventArgs(column, value));
			}
			}

		/// <summary>
		/// Called when a column in this instance has changed.
		/// </summary>
		/// <remarks>
		/// Broadcasting the event <see cref="CauHinhMailBase.ColumnChanged"/> event
		/// </remarks>
		/// <param name="column">The column that has changed. Handy for code to reference column rather than compare on the text column name</param>
		/// <param name="value">The current value of column.</param>
		public virtual void OnColumnChanged(CauHinhMailColumn column, object value)
			{
			// Check to see if event should fire 
			if (SuppressEntityEvents == false)
			{
				if (columnChanged != null)
				{
					columnChanged(this, new CauHinhMailEventArgs(column, value));
				}
			
				OnEntityChanged();
			}
			}
		#endregion
		
		#region internal class CauHinhMailEntityData
		/// <summary>
		/// Serves as the data component of the <see cref="CauHinhMail"/> class.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class CauHinhMailEntityData: System.ICloneable, ICloneableEx
			{
			#region Declarations
			[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			}
			
			/// <summary>
			/// Added is the default, so every newly built entity starts as a pending insert.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// Represents the unique identifier related to the source data source.
			/// </summary>
			public int Id = 0;
			
			/// <summary>
			/// Represents ... related to the source data source.
			/// </summary>
			public string TenMail = string.Empty;
			
			/// <summary>
			/// Represents ... related to the source data source.
			/// </summary>
			public string MatKhau = string.Empty;
			
			/// <summary>
			/// Represents ... related to the source data source.
			/// </summary>
			public bool TrangThai = false;
			
			#endregion
			#region Constructors

			/// <summary>
			/// A field-by-field copy. Strings are immutable, so the copy shares nothing that can
			/// change.
			/// </summary>
			public object Clone()
				{
					CauHinhMailEntityData _tmp = new CauHinhMailEntityData();
					_tmp.Id = this.Id;
					_tmp.TenMail = this.TenMail;
					_tmp.MatKhau = this.MatKhau;
					_tmp.TrangThai = this.TrangThai;
					_tmp.EntityState = this.EntityState;
					return _tmp;
				}
				
			/// <summary>
			/// existingCopies is not read, because this data holds no references to other entities.
			/// </summary>
			public object Clone(IDictionary existingCopies)
				{
				if (existingCopies == null)
					existingCopies = new Hashtable();
					
				CauHinhMailEntityData _tmp = new CauHinhMailEntityData();
					_tmp.Id = this.Id;
					_tmp.TenMail = this.TenMail;
					_tmp.MatKhau = this.MatKhau;
					_tmp.TrangThai = this.TrangThai;
					_tmp.EntityState = this.EntityState;
					return _tmp;
				}
			#endregion
			}
		#endregion
	}
}
