/*
 * Holds one room-software record: three integer columns plus the related room and software
 * objects, all kept in one nested data object so a whole set of values, and the entity state with
 * them, can be swapped at once. Every column setter follows the same path: raise ColumnChanging,
 * store the value, move the state from Unchanged to Changed, raise ColumnChanged and tell the
 * owning list. Three data objects can exist at once: the current one, a backup taken by BeginEdit
 * for CancelEdit, and a snapshot taken by AcceptChanges that CancelChanges restores and the change
 * checks compare against. Copying passes a shared dictionary down to related objects so each one
 * is copied only once.
 */
#region using directives

using System;
using System.Data;
using System.Runtime;

using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using System.Text;
using QLTB.Entities;
#endregion


namespace QLTB.Entities
{
	#region PhongHocPhanMemBase
	/// <summary>
	/// This class is the base class for the PhongHocPhanMem class in the QLTB.Entities namespace.
	///</summary>	
	[Serializable]
	[System.ComponentModel.DataObject()]
	[CLSCompliant(true)]
	public abstract class PhongHocPhanMemBase : EntityBase, IPhongHocPhanMem, IEntityId<PhongHocPhanMemKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		
		#region Private Members

		/// <summary>
		/// NonSerialized, so serializing a record does not pull its owning list along; after
		/// deserialization this is null until ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private TList<PhongHocPhanMem> parentCollection;
		/// <summary>
		/// Current values, including EntityState; replacing this one object restores every column
		/// and the state together.
		/// </summary>
		PhongHocPhanMemEntityData entityData;
		/// <summary>
		/// Snapshot made by AcceptChanges and null until then; CancelChanges restores from it, and
		/// IsPropertyChanged and HasDataChanged compare against it.
		/// </summary>
		PhongHocPhanMemEntityData _originalData;		
		/// <summary>
		/// Copy made by BeginEdit and put back by CancelEdit; null whenever no edit is open.
		/// </summary>
		PhongHocPhanMemEntityData backupData;
        /// <summary>
        /// Filled lazily by EntityTrackingKey and also read directly by OnColumnChanging.
        /// </summary>
        private string entityTrackingKey;
		#endregion
		
		#region Standard Constructors		
		///<summary>
		///	Initializes a new instance of the <see cref="PhongHocPhanMemBase"></see> class.
		///</summary>
		public PhongHocPhanMemBase()
		{
			// set the property defaults
			entityData = new PhongHocPhanMemEntityData();
  			
			// set backup data
			backupData = null;
		}

		///<summary>
		///	Initializes a new instance of the <see cref="PhongHocPhanMemBase"></see> class.
		///</summary>
		///<param name="_maPhong"></param>
		///<param name="_maPhanMem"></param>
		public PhongHocPhanMemBase(int _maPhong, int _maPhanMem)
		{
			// set the property defaults
			entityData = new PhongHocPhanMemEntityData();
			backupData = null; 
			
			// Assigned through the setters, so the change hooks run; the fresh data starts as
			// Added, so the state stays Added. Passing 0 equals the default and returns early with
			// no events.
			MaPhong = _maPhong;
			MaPhanMem = _maPhanMem;
		}//End Constructor		
		#endregion	//End of Constructors
		
		#region Factory Methods		
		
		/// <summary>
		/// Create a PhongHocPhanMem object initializes with primary key values.
		/// This method is used instead of the 'new' operator because it enables 
		/// the Entity Tracking feature. <br/><br/>
		///
		/// For performance of object tracking, use this instead of the 'new' operator. <br/>
		///
		/// Untracked Objects will not participate in certain features such as TrackChanges(),
		/// GetOriginalEntity(), GetChanges(), AcceptChanges(), RejectChanges(), ResetChanges(). <br/>
		///
		/// However, it will still participate in simple entity-level functions such as IsDirty,
		/// EntityState, IsPropertyChanged(...), HasDataChanged(), IsPropertyChanged(...), etc.
		///</summary>
		///<param name="_maPhong"></param>
		///<param name="_maPhanMem"></param>
		public static PhongHocPhanMem CreatePhongHocPhanMem(int _maPhong, int _maPhanMem)
		{
			// MaPhpm is left at its default 0; only the two link columns are set, through the
			// setters as in the constructor.
			PhongHocPhanMem newInstance = new PhongHocPhanMem();			
			
			newInstance.MaPhong = _maPhong;
			newInstance.MaPhanMem = _maPhanMem;
			return newInstance;
		}		
		#endregion	//End Factory Methods
		/// <summary>
		/// DataObjectField marks this column as the primary key, an identity column and not
		/// nullable.
		/// </summary>
		[Bindable(true)]
		[ReadOnly(false)]
		[DescriptionAttribute("")]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 MaPhpm
		{
			get
			{
				return entityData.MaPhpm;
			}
			set
			{
				// Setting the value it already has returns here, so no events fire and the state
				// does not change.
				if(entityData.MaPhpm == value)
					return;
					
				// Changing receives the old value and Changed below the new one; moving from 4 to
				// 9 passes 4, then 9.
				OnColumnChanging(PhongHocPhanMemColumn.MaPhpm, entityData.MaPhpm);
				entityData.MaPhpm = value;
				// Keeps the cached composite key in step with the column.
				EntityId.MaPhpm = value;
				// Only Unchanged becomes Changed; any other state, such as Added, is kept so a new
				// record still counts as new.
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(PhongHocPhanMemColumn.MaPhpm, entityData.MaPhpm);
				OnPropertyChanged("MaPhpm");
			}
		}
		
		[Bindable(true)]
		[DescriptionAttribute("")]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 MaPhong
		{
			get
			{
				return entityData.MaPhong;
			}
			set
			{
				if(entityData.MaPhong == value)
					return;
					
				// Same order as MaPhpm, without the key update.
				OnColumnChanging(PhongHocPhanMemColumn.MaPhong, entityData.MaPhong);
				entityData.MaPhong = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(PhongHocPhanMemColumn.MaPhong, entityData.MaPhong);
				OnPropertyChanged("MaPhong");
			}
		}
		
		[Bindable(true)]
		[DescriptionAttribute("")]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 MaPhanMem
		{
			get
			{
				return entityData.MaPhanMem;
			}
			set
			{
				if(entityData.MaPhanMem == value)
					return;
					
				OnColumnChanging(PhongHocPhanMemColumn.MaPhanMem, entityData.MaPhanMem);
				entityData.MaPhanMem = value;
				if(this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				OnColumnChanged(PhongHocPhanMemColumn.MaPhanMem, entityData.MaPhanMem);
				OnPropertyChanged("MaPhanMem");
			}
		}
				/// <summary>
				/// Setting the related object only stores it: no events, no state change, and
				/// MaPhanMem is not altered to match.
				/// </summary>
				[XmlIgnore]
		[Bindable(true)]
		[Browsable(false)]
		public virtual QLTB.Entities.PhanMem MaPhanMemSource
		{
			get
			{
				return entityData.MaPhanMemSource;
			}
			set
			{
				entityData.MaPhanMemSource = value;
			}
		}
				/// <summary>
				/// Stored as is, like MaPhanMemSource; MaPhong is not altered to match.
				/// </summary>
				[XmlIgnore]
		[Bindable(true)]
		[Browsable(false)]
		public virtual QLTB.Entities.PhongHoc MaPhongSource
		{
			get
			{
				return entityData.MaPhongSource;
			}
			set
			{
				entityData.MaPhongSource = value;
			}
		}		

		#region Data Properties

		#region TableName

		///<summary>
		///	Returns the name of the database table supplying the data for this type in the underlying
		/// datasource. This Table name is used in the auto-generated code for stored procedures
		/// and must be set to indicate the database table name for the current type.
		/// [TableName("PhongHocPhanMem")]
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "PhongHocPhanMem"; }
		}

		#endregion	//End TableName Property

		#region TableColumns

		///<summary>
		///	Returns a string array containing all columns of this type in the underlying database table .
		///	[TableName("PhongHocPhanMem")]
		///</summary>
		///"MaPhpm", "MaPhong", "MaPhanMem"
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// A new array is built on each call, so a caller changing it affects no other
				// caller.
				string[] temp = {
					"MaPHPM", "MaPhong", "MaPhanMem"
				};
				return temp;
			}

		}
		#endregion	//End TableColumns

		#endregion	//End Data Properties

		#region Validation
		
		///<summary>
		///	Method that adds validation rules which are validated by the Validate() method. 
		///	Custom validation rules can be added to the BusinessRules for specific validation from
		///	within the Partial PhongHocPhanMem Class.
		///</summary>
		protected override void AddValidationRules()
		{
		}
		
		#endregion		

		#region Events
		
		///<Summary>
		/// CancelAddNew fires when you call CancelNew() on a TList or when an EndEdit has been called
		/// after an AddNew. A Cancel on an AddNew row triggers an BindingList.CancelNew method call by
		/// the user
		///</Summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		///<Summary>
		/// CancelAddNew fires when you call CancelNew() on a TList or when an EndEdit has been called
		/// after an AddNew. A Cancel on an AddNew row triggers an BindingList.CancelNew method call by
		/// the user
		///</Summary>
		[NonSerializedAttribute]
		CancelAddNewEventHandler _onCancelAddNew;
		
		///<summary>
		/// CancelAddNew fires when you call CancelNew() on a TList or when an EndEdit has been called
		/// after an AddNew. A Cancel on an AddNew row triggers an BindingList.CancelNew method call by
		/// the user
		///</summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			add{_onCancelAddNew += value;}
			remove{_onCancelAddNew -= value;}
		}

		///<Summary>
		/// Raises the CancelAddNew event unless entity events are suppressed.
		///</Summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				// Copying the delegate to a local before the null test means a handler removed in
				// between cannot leave a null to call.
				CancelAddNewEventHandler handler = _onCancelAddNew;
				if (null != handler)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		#region ColumnChanging & Changed
		
		///<Summary>
		/// The Column Changing Event that fires before the value of a column changes
		///</Summary>
		[NonSerializedAttribute]
		PhongHocPhanMemEventHandler onColumnChanging;
		///<summary>
		/// The Column Changed Event that fires after the value of a column changes
		///</summary>
		[NonSerializedAttribute]
		PhongHocPhanMemEventHandler onColumnChanged;
	
		///<Summary>
		/// The Column Changing Event that fires before the value of a column changes
		///</Summary>
		public event PhongHocPhanMemEventHandler ColumnChanging
		{
			add{onColumnChanging += value;}
			remove{onColumnChanging -= value;}
		}

		///<summary>
		/// The Column Changed Event that fires after the value of a column changes
		///</summary>
		public event PhongHocPhanMemEventHandler ColumnChanged
		{
			add{onColumnChanged += value;}
			remove{onColumnChanged -= value;}
		}

		///<summary>
		/// Raises the ColumnChanging event.
		///</summary>
		public virtual void OnColumnChanging(PhongHocPhanMemColumn column)
		{
			// Passes null as the value, unlike the setters, which pass the old and new values.
			OnColumnChanging(column, null);
		}

		///<summary>
		/// Raises the ColumnChanged event.
		///</summary>
		public virtual void OnColumnChanged(PhongHocPhanMemColumn column)
		{
			OnColumnChanged(column, null);
		}

		///<summary>
		/// Raises the ColumnChanging event, and stops tracking the entity
		/// when changed entities are not tracked.
		///</summary>
		public virtual void OnColumnChanging(PhongHocPhanMemColumn column, object value)
		{
			// Runs even when events are suppressed: a tracked record that is not newly added
			// leaves the tracker when the manager does not follow changed records. The stored key
			// field is used as is.
			if(IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if(!SuppressEntityEvents)
			{
				PhongHocPhanMemEventHandler handler = onColumnChanging;
				if(handler != null)
				{
					handler(this, new PhongHocPhanMemEventArgs(column, value));
				}
			}
		}

		///<summary>
		/// Raises the ColumnChanged event and notifies the parent collection.
		///</summary>
		public virtual void OnColumnChanged(PhongHocPhanMemColumn column, object value)
		{
			// When events are suppressed neither the handlers nor the parent list hear of the
			// change.
			if(!SuppressEntityEvents)
			{
				PhongHocPhanMemEventHandler handler = onColumnChanged;
				if(handler != null)
				{
					handler(this, new PhongHocPhanMemEventArgs(column, value));
				}
				OnEntityChanged();
			}
		}
		#endregion
		#endregion

		#region IEditableObject Members
		
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; also holds back the parent list
		/// notification in OnEntityChanged.
		/// </summary>
		bool inTxn = false;
		
		void IEditableObject.BeginEdit()
		{
			// A second BeginEdit during an open edit keeps the first backup, so CancelEdit returns
			// to the values from the start of the outermost edit.
			if(inTxn==false)
			{
				// store a backup copy of the object
				backupData = entityData.Clone() as PhongHocPhanMemEntityData;
				inTxn = true; 
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn==true)
			{
				// copy back the backup copy
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// A record added through binding whose edit is cancelled is taken out of its list.
				if(bindingIsNew)
				{
					if(parentCollection != null)
						parentCollection.Remove(this as PhongHocPhanMem);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				
				// With no changes the state is left alone; IsDirty is decided outside this class.
				if(IsDirty)
				{
					if(bindingIsNew)
					{
						// A new bound record that was edited becomes Added so it is treated as an
						// insert.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if(this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later cancelled edit does not remove the
				// record from its list.
				bindingIsNew = false;
				inTxn=false;				
			}
		}
		#endregion //End IEditableObject Members
		
		#region IBindingList Members
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get{return parentCollection;}
			// The as cast turns a value of any other type into null, which detaches the record.
			set{parentCollection = value as TList<PhongHocPhanMem>;}
		}
		#region OnEntityChanged Method
		private void OnEntityChanged()
		{
			// Skipped while an edit is open, so the list hears of no intermediate values from the
			// setters.
			if(!SuppressEntityEvents && parentCollection != null && !inTxn)
			{
				parentCollection.EntityChanged(this as PhongHocPhanMem);
			}
		}
		#endregion		
		#endregion
		
		#region Copy Members

		#region Copy() Method

		///<summary>
		///	Returns a copy of the <see cref="PhongHocPhanMem"/> instance and
		///	its related objects, reusing copies already made in <paramref name="existingCopies"/>.
		///</summary>
		protected virtual PhongHocPhanMem Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
			{
				// A caller passing null gets a new Hashtable here, so Copy() and Clone() always
				// start with an empty map.
				existingCopies = new Hashtable();    
			}
			PhongHocPhanMem copy = new PhongHocPhanMem();
			// Registered before the related objects are copied, so a chain that leads back to this
			// record finds this copy instead of recursing; Hashtable.Add throws if this record is
			// already a key.
			existingCopies.Add(this, copy);
			
				// Suppressed so the copy's setters raise no events and notify no list.
				copy.SuppressEntityEvents = true;
				copy.MaPhpm = MaPhpm;
				copy.MaPhong = MaPhong;
				copy.MaPhanMem = MaPhanMem;
			// Reuses a copy already made for the related object; otherwise MakeCopyOf copies it,
			// and null stays null.
			if(MaPhanMemSource != null && existingCopies.Contains(MaPhanMemSource))
				copy.MaPhanMemSource = existingCopies[MaPhanMemSource] as QLTB.Entities.PhanMem;
			else
				copy.MaPhanMemSource = MakeCopyOf(MaPhanMemSource, existingCopies) as QLTB.Entities.PhanMem;
			if(MaPhongSource != null && existingCopies.Contains(MaPhongSource))
				copy.MaPhongSource = existingCopies[MaPhongSource] as QLTB.Entities.PhongHoc;
			else
				copy.MaPhongSource = MakeCopyOf(MaPhongSource, existingCopies) as QLTB.Entities.PhongHoc;
	
			// The setters above leave the new copy in its default Added state, so the source state
			// is copied last.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		///<summary>
		///	Returns a copy of the <see cref="PhongHocPhanMem"/> instance.
		///	Child objects are then recursively copied.
		///</summary>
		public virtual PhongHocPhanMem Copy()
		{
			return this.Copy(null);
		}

		///<summary>
		///	Creates a new <see cref="PhongHocPhanMem"/> object that is a copy of the current instance.
		///</summary>
		public object Clone() 
		{
			return this.Copy(null);
		}

		///<summary>
		///	Creates a new <see cref="PhongHocPhanMem"/> object that is a copy of the current instance.
		///</summary>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);  		
		} 

		///<summary>
		///	Returns a copy of the passed <paramref name="x"/> instance 
		///	in a clonable manner.
		///</summary>
		public static object MakeCopyOf(object x)
		{
			// Null passes through as null; anything not ICloneable causes NotSupportedException.
			if(x == null)
				return null;

			if (x is ICloneable)
			{ 
				return ((ICloneable)x).Clone(); 
			}
			else
			{ 
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface."); 
			}
		}

		///<summary>
		///	Returns a copy of the passed <paramref name="x"/> instance 
		///	in a clonable manner.
		///</summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if(x == null)
				return null;
			// ICloneableEx is tried first so the shared dictionary reaches nested copies; the
			// plain ICloneable branch does not pass it on.
			if (x is ICloneableEx)
			{ 
				return ((ICloneableEx)x).Clone(existingCopies); 
			}
			else if (x is ICloneable)
			{ 
				return ((ICloneable)x).Clone(); 
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface."); 
			}
		}

		///<summary>
		///	Returns a deep copy of the <see cref="PhongHocPhanMem"/> instance 
		///	and its child properties.
		///</summary>
		public virtual PhongHocPhanMem DeepCopy()
		{
			return EntityHelper.Clone<PhongHocPhanMem>(this as PhongHocPhanMem);
		}
		#endregion	//End Copy() Method
		#endregion	//End Copy Methods

		#region Cancel
		///<summary>
		///	If an entity is being tracked by the Entity Tracker, and it has been changed, it cancels its pending changes and restores the 
		///	persisted values. Note that this only applies to changes, not newly-added entities.
		///</summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			
			// Closes any open edit first (no effect without one); for a new bound record this also
			// removes it from its list.
			obj.CancelEdit();
			
			entityData = null;
			
			if(_originalData != null)
			{
				// Cloned so later edits do not alter the snapshot; without a snapshot the record
				// falls back to defaults with state Added. No events are raised either way.
				entityData = _originalData.Clone() as PhongHocPhanMemEntityData;
			}
			else
			{
				entityData = new PhongHocPhanMemEntityData();
			}
		}

		#endregion	//End Cancel

		#region AcceptChanges
		///<summary>
		///	Accepts the pending changes, keeping a copy of the current values as the original values.
		///</summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			
			_originalData = null;
			// Cloned so later setters do not touch the snapshot that IsPropertyChanged and
			// HasDataChanged compare against.
			_originalData = entityData.Clone() as PhongHocPhanMemEntityData;
		}
		#endregion

		#region IsPropertyChanged
		///<summary>
		///	Indicates whether the specified property was changed or not.
		///</summary>
		public bool IsPropertyChanged(PhongHocPhanMemColumn column)
		{
			// Compares with the values at the last AcceptChanges: MaPhong accepted as 3 and then
			// set to 5 gives true, and set back to 3 gives false. Other columns, or no
			// AcceptChanges yet, give false.
			if (_originalData == null) return false;
			switch (column)
			{
				case PhongHocPhanMemColumn.MaPhpm:
					return (entityData.MaPhpm != _originalData.MaPhpm);
				case PhongHocPhanMemColumn.MaPhong:
					return (entityData.MaPhong != _originalData.MaPhong);
				case PhongHocPhanMemColumn.MaPhanMem:
					return (entityData.MaPhanMem != _originalData.MaPhanMem);
				default:
					return false;
			}
		}
		#endregion //End IsPropertyChanged

		#region HasDataChanged
		///<summary>
		///	Returns true if the Entity properties has been changed. Otherwise, returns false.
		///</summary>
		public bool HasDataChanged()
		{
			bool hasDataChanged = false;
			
			// Or-ed in turn, so later comparisons are skipped once one differs.
			if (_originalData == null) return hasDataChanged;
			hasDataChanged = hasDataChanged || (entityData.MaPhpm != _originalData.MaPhpm);
			hasDataChanged = hasDataChanged || (entityData.MaPhong != _originalData.MaPhong);
			hasDataChanged = hasDataChanged || (entityData.MaPhanMem != _originalData.MaPhanMem);
			return hasDataChanged;
		}
		#endregion // HasDataChanged

		#region GetOriginalEntity
		///<summary>
		///	Returns the original unedited entity, if available.
		///	Note: Your Entity object must contain a valid primary key value in order to
		///	request the original version of the Entity, if available.
		///</summary>
		public PhongHocPhanMem GetOriginalEntity()
		{
			// Builds a new record through the factory from the saved MaPhong and MaPhanMem;
			// without a snapshot it returns a copy of the current record.
			if(_originalData != null) {
				return CreatePhongHocPhanMem(_originalData.MaPhong, _originalData.MaPhanMem);
			}
			else {
				return (PhongHocPhanMem)this.Clone();
			}
		}
		#endregion		

		#region IEquatable<EntityBaseCore> Members
		
		#region CompareTo() Methods
		///<Summary>
		///	This is the default comparison method. You can pass an instance of the same type that you are evaluating or a System.Data.RowState object
		///	into this method to test equality of the following:
		///	1. Collection Equivalence: Pass the EntityState object into the method to determine if the object qualifies for deletion, update, or insert by the DataRepository.
		///	2. Value Equivalence: Pass another entity object of the same type into the method to determine if the property values match.
		///</Summary>
		public override bool Equals(object Object1)
		{
			// DBNull and other types give false; any PhongHocPhanMemBase is compared by its three
			// values, not by reference.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is PhongHocPhanMemBase)
				return PhongHocPhanMemBase.ValueEquals(this, (PhongHocPhanMemBase)Object1);
			else
				return false;
		}
		
		public override int GetHashCode()
		{
			// XOR of the three values: 1, 2 and 3 give 1^2^3 = 0, the same as three zeros. Equal
			// records always hash alike, but the hash changes whenever a column is set.
			return	this.MaPhpm.GetHashCode()^
					this.MaPhong.GetHashCode()^
					this.MaPhanMem.GetHashCode();		 
		}

		public virtual bool Equals(PhongHocPhanMemBase toObject)
		{
			if (toObject == null) return false;
			return PhongHocPhanMemBase.ValueEquals(this, toObject);
		}
		
		///<Summary>
		///	Implement more Equality members
		///	Dictionary TKey's require this method.
		/// If Entity1 == Entity2 return true
		///</Summary>
		public static bool ValueEquals(PhongHocPhanMemBase Object1, PhongHocPhanMemBase Object2)
		{
			if (Object1 == null && Object2 == null) return true;
			// The XOR is true when exactly one side is null.
			if (Object1 == null ^ Object2 == null) return false;
			
			bool equal = true;

				// All three columns are compared; any difference makes the result false.
				if (Object1.MaPhpm != Object2.MaPhpm) equal = false;
				if (Object1.MaPhong != Object2.MaPhong) equal = false;
				if (Object1.MaPhanMem != Object2.MaPhanMem) equal = false;
			return equal;
		} 
		#endregion
		#endregion

		#region IDisposable Members

		ISite _site = null;
		/// <summary>
		/// The Site
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[SoapIgnore]
		public ISite Site
		{
			get { return _site;	}
			set { _site = value; }
		}

		[NonSerialized]
		EventHandler _disposed;

		///<Summary>
		/// PhongHocPhanMem Disposed Event
		///</Summary>
		public event EventHandler Disposed
		{
			add
			{
				_disposed += value;
			}
			remove
			{
				_disposed -= value;
			}
		}

		///<summary>
		/// Dispose
		///</summary>
		public virtual void Dispose()
		{
			// The list is detached before Disposed is raised.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only when disposing is true.
			if (disposing)
			{
				if (_disposed != null)
					_disposed(this, EventArgs.Empty);
			}
		}

		#endregion	//End IDisposable members

		#region IEntityId<PhongHocPhanMemKey> Members
	
		PhongHocPhanMemKey _entityId;
	
		/// <summary>
		///		The composite primary key value.
		///</summary>
		[XmlIgnore]
		public virtual PhongHocPhanMemKey EntityId
		{
			get {
				// Created on first read and bound to this record.
				if(_entityId == null)
				{
					_entityId = new PhongHocPhanMemKey(this);
				}
				
				return _entityId;
			}
			set {				
				
				if(value != null)
				{
					// Attaches the key to this record before storing it; null is stored without
					// attaching.
					value.Entity = this;				
				}				
				_entityId = value;
			}
		}
		
		#endregion IEntityId<PhongHocPhanMemKey> Members
		
		#region IEntity Members

		/// <summary>
		///		The EntityState is used to track the EntityState of this object, whether it is been 
		///		newly created, modified or deleted.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			// Read from entityData, so swapping that object also swaps the state.
			get { return entityData.EntityState; }
			set {entityData.EntityState = value;}
		}

		/// <summary>
		/// This is a unqiue identifier associtated with each Entity object. You can use this
		/// key to identify/track this object in a collection or between tiers
		///</summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
				// MaPhpm 7 gives "PhongHocPhanMem|7". Built once and cached, so later changes to
				// MaPhpm do not change the key.
				if ( entityTrackingKey == null ) entityTrackingKey = new StringBuilder("PhongHocPhanMem").Append("|").Append(this.MaPhpm.ToString()).ToString();			
				return entityTrackingKey;
			}
			// Null is ignored, leaving the current key.
			set {if ( value != null ) entityTrackingKey = value;}
		}
		#endregion IEntity Members
		
		#region ToString Method

		///<summary>
		///	Returns a String that represents the current PhongHocPhanMemBase object.
		///</summary>
		///<returns>A String that represents the current PhongHocPhanMemBase object.</returns>
		///<remarks>will output MaPhpm and all of the object values.</remarks>
		public override string ToString()
		{
			System.IFormatProvider format = System.Globalization.CultureInfo.InvariantCulture;
			
			// With MaPhpm 5, MaPhong 2 and MaPhanMem 9 this gives the type name, then "- MaPhpm:
			// 5", "- MaPhong: 2" and "- MaPhanMem: 9", each followed by Environment.NewLine; an
			// Error line ending in "\n" is added only when Error is not empty.
			return String.Format(format,
				"{4}{3}- MaPhpm: {0}{3}- MaPhong: {1}{3}- MaPhanMem: {2}{3}{5}",
				MaPhpm, MaPhong, MaPhanMem, Environment.NewLine, this.GetType(), this.Error.Length == 0? string.Empty : string.Format("- Error: {0}\n", this.Error));
		}
		#endregion	//End ToString Method

		#region Friend Members

		#region Value Members
		///<summary>
		///	Allows for manipulation of the property data - allowing you to program against specific data
		///	that is otherwise inaccessible.
		///</summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class PhongHocPhanMemEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Plain public fields, all starting at 0, so the entity's setters are the only place
			/// where events and state changes happen.
			/// </summary>
			public System.Int32 MaPhpm;
			public System.Int32 MaPhong = 0;
			public System.Int32 MaPhanMem = 0;			

			[XmlIgnore]
			[Browsable(false)]
			public virtual QLTB.Entities.PhanMem MaPhanMemSource
			{
				get { return _maPhanMemSource; }
				set { _maPhanMemSource = value; }
			}
			[Browsable(false)]
			[XmlIgnore]
			public virtual QLTB.Entities.PhongHoc MaPhongSource
			{
				get { return _maPhongSource; }
				set { _maPhongSource = value; }
			}
			
			/// <summary>
			/// New data objects start as Added, so a freshly built record counts as new.
			/// </summary>
			EntityState currentEntityState = EntityState.Added; // default

			QLTB.Entities.PhanMem _maPhanMemSource = null;
			QLTB.Entities.PhongHoc _maPhongSource = null;
			///<summary>
			///	Creates a new Clone of the object.
			///</summary>
			public object Clone()
			{
				// No dictionary is shared, so each related object is cloned on its own.
				PhongHocPhanMemEntityData copy = new PhongHocPhanMemEntityData();

				copy.MaPhpm = this.MaPhpm;
				copy.MaPhong = this.MaPhong;
				copy.MaPhanMem = this.MaPhanMem;
				if(MaPhanMemSource != null)
					copy.MaPhanMemSource = MakeCopyOf(this.MaPhanMemSource) as QLTB.Entities.PhanMem;
				if(MaPhongSource != null)
					copy.MaPhongSource = MakeCopyOf(this.MaPhongSource) as QLTB.Entities.PhongHoc;

				copy.EntityState = this.EntityState;

				return copy;
			}

			/// <summary>
			/// Note: Uses ICloneableEx
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				// Unlike the entity's Copy, this data object does not register itself in the
				// dictionary.
				if(existingCopies == null)
					existingCopies = new Hashtable();
		
				PhongHocPhanMemEntityData copy = new PhongHocPhanMemEntityData();

				copy.MaPhpm = this.MaPhpm;
				copy.MaPhong = this.MaPhong;
				copy.MaPhanMem = this.MaPhanMem;
				if(MaPhanMemSource != null && existingCopies.Contains(MaPhanMemSource))
					copy.MaPhanMemSource = existingCopies[MaPhanMemSource] as QLTB.Entities.PhanMem;
				else
					copy.MaPhanMemSource = MakeCopyOf(this.MaPhanMemSource, existingCopies) as QLTB.Entities.PhanMem;
				if(MaPhongSource != null && existingCopies.Contains(MaPhongSource))
					copy.MaPhongSource = existingCopies[MaPhongSource] as QLTB.Entities.PhongHoc;
				else
					copy.MaPhongSource = MakeCopyOf(this.MaPhongSource, existingCopies) as QLTB.Entities.PhongHoc;

				copy.EntityState = this.EntityState;

				return copy;
			}

			///<summary>
			///	Gets or Sets the EntityState for this Entity
			///</summary>
			///<remarks>
			///	EntityState allows you to track the persisted state of this object in relation to the database
			///</remarks>
			[Browsable(false)]
			[XmlIgnore()]
			public EntityState EntityState
			{
				get{return currentEntityState;}
				set{currentEntityState = value;}
			}
		}
		#endregion	//End Value Members
		#endregion	//End Friend Members
	}
	#endregion
}
