/*
 * Holds one timetable row's six column values in a swappable inner data object, and sends every
 * property write through change detection, column events, state promotion and a notice to the
 * parent list. Data-binding edit transactions snapshot that inner object on BeginEdit, then either
 * restore it on CancelEdit or keep it on EndEdit. AcceptChanges and CancelChanges keep a separate
 * accepted snapshot, which IsPropertyChanged, HasDataChanged and GetOriginalEntity read. Copies
 * share a dictionary of already-copied objects so that linked course-section and room records are
 * copied once. Equality and hashing use all column values, not only the key.
 */
using System ;
using System.Collections;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using System.Threading;

namespace QLTB.Entities
{
	/// <summary>
	///		Base class of the ThoiKhoaBieu entity.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
    [DataObject]
	public abstract class ThoiKhoaBieuBase :EntityBase,IThoiKhoaBieu, IEntityId<ThoiKhoaBieuKey>, IEntity, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		#region Private Data Member
		/// <summary>
		/// Current values plus the linked records and entity state. Every property reads and writes
		/// through this object, and undo works by replacing it as a whole.
		/// </summary>
		private ThoiKhoaBieuEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges. CancelChanges restores from it, and the change-check
		/// methods compare against it, so they rely on AcceptChanges having run.
		/// </summary>
		private ThoiKhoaBieuEntityData _originalData;
		/// <summary>
		/// Snapshot taken at BeginEdit and non-null only while an edit transaction is open.
		/// CancelEdit puts it back as entityData.
		/// </summary>
		private ThoiKhoaBieuEntityData backupData;
		/// <summary>
		/// Cached tracking key, built from MaTkb the first time EntityTrackingKey is read.
		/// </summary>
		private string entityTrackingKey ;
		/// <summary>
		/// Binding list that holds this entity. It is not serialized, so a deserialized entity has
		/// no parent until one is assigned through ParentCollection.
		/// </summary>
		[NonSerialized]
		private TList<ThoiKhoaBieu> parentCollection ;
		
		#endregion 
		
		#region Events

        /// <summary>
        /// Handlers behind ColumnChanging, stored as one combined multicast delegate and left out
        /// of serialization.
        /// </summary>
        [NonSerialized]
        private ThoiKhoaBieuEventHandler onColumnChangingEventHandler;
        
        [NonSerialized]
        private ThoiKhoaBieuEventHandler onColumnChangedEventHandler;

		/// <summary>
		///		Fires before a change to a column's value.
		/// </summary>		
		public event ThoiKhoaBieuEventHandler ColumnChanging
		{
			// Lock-free subscribe: read the current delegate, build the combined one, and publish
			// it only if no other thread replaced the field in the meantime; otherwise retry with
			// the newer value.
			add
			{
				ThoiKhoaBieuEventHandler _handler;
				ThoiKhoaBieuEventHandler _oldHandler;

				do 
				{
					_oldHandler = onColumnChangingEventHandler;
					_handler = (ThoiKhoaBieuEventHandler)Delegate.Combine(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref onColumnChangingEventHandler, _handler, _oldHandler) != _oldHandler);
			}
			// Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler that is
			// not subscribed leaves the list unchanged.
			remove
			{
				ThoiKhoaBieuEventHandler _handler;
				ThoiKhoaBieuEventHandler _oldHandler;

				do 
				{
					_oldHandler = onColumnChangingEventHandler;
					_handler = (ThoiKhoaBieuEventHandler)Delegate.Remove(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref onColumnChangingEventHandler, _handler, _oldHandler) != _oldHandler);
			}

		}

		/// <summary>
		///		Fires after a change to a column's value.
		/// </summary>			
		public event ThoiKhoaBieuEventHandler ColumnChanged
		{
			// Same retry loop as ColumnChanging, applied to the after-change handlers.
			add
			{
				ThoiKhoaBieuEventHandler _handler;
				ThoiKhoaBieuEventHandler _oldHandler;

				do 
				{
					_oldHandler = onColumnChangedEventHandler;
					_handler = (ThoiKhoaBieuEventHandler)Delegate.Combine(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref onColumnChangedEventHandler, _handler, _oldHandler) != _oldHandler);
			}
			remove
			{
				ThoiKhoaBieuEventHandler _handler;
				ThoiKhoaBieuEventHandler _oldHandler;

				do 
				{
					_oldHandler = onColumnChangedEventHandler;
					_handler = (ThoiKhoaBieuEventHandler)Delegate.Remove(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref onColumnChangedEventHandler, _handler, _oldHandler) != _oldHandler);
			}

		}
		#endregion

		#region Network N-Tier Properties

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. It keeps repeated BeginEdit calls from
		/// overwriting the first snapshot and holds back parent-list change notices.
		/// </summary>
		private bool inTxn = false;

		#endregion


        #region Constructors
        /// <summary>
        /// Starts with default values; the inner data's EntityState begins as Added.
        /// </summary>
        public ThoiKhoaBieuBase()
		{
			entityData = new ThoiKhoaBieuEntityData();
			backupData = null;
        }
		/// <summary>
		/// Assigns through the property setters, so each value that differs from the default raises
		/// column and property-changed events. MaTkb stays zero, and the state stays Added because
		/// setters promote only from Unchanged.
		/// </summary>
		public ThoiKhoaBieuBase(string _maLopHp, DateTime _thoiGianBatDau, int? _tuTiet, int? _denTiet, int _maPhong)
		{
			entityData = new ThoiKhoaBieuEntityData();
			backupData = null;
			this.MaLopHp = _maLopHp;
			this.ThoiGianBatDau = _thoiGianBatDau;
			this.TuTiet = _tuTiet;
			this.DenTiet = _denTiet;
			this.MaPhong = _maPhong;
		}	
	
		/// <summary>
		/// Builds the concrete ThoiKhoaBieu type rather than the abstract base. Like the
		/// constructor, it leaves MaTkb at zero and the state at Added.
		/// </summary>
		public static ThoiKhoaBieu CreateThoiKhoaBieu(string _maLopHp, DateTime _thoiGianBatDau, int? _tuTiet, int? _denTiet, int _maPhong)
		{
			ThoiKhoaBieu newThoiKhoaBieu = new ThoiKhoaBieu();
			newThoiKhoaBieu.MaLopHp = _maLopHp;
			newThoiKhoaBieu.ThoiGianBatDau = _thoiGianBatDau;
			newThoiKhoaBieu.TuTiet = _tuTiet;
			newThoiKhoaBieu.DenTiet = _denTiet;
			newThoiKhoaBieu.MaPhong = _maPhong;
			return newThoiKhoaBieu;
		}
        
        #endregion
    
        #region Public Properties	
        /// <summary>
        /// Key column; the DataObjectField attribute marks it as primary key and identity, not
        /// nullable.
        /// </summary>
        [ReadOnly(false)]
        [DataObjectField(true, true, false)]
        [BindableAttribute(true)]
		[Description("")]
		public virtual System.Int32 MaTkb
		{
			get
			{
				return entityData.MaTkb; 
			}

			set
			{
				// Equal values return early, so reassigning the same value fires no events and
				// leaves the state alone.
				if (entityData.MaTkb == value)
					return;
                    
				// The changing event carries the old value, not the incoming one.
				OnColumnChanging(ThoiKhoaBieuColumn.MaTkb, entityData.MaTkb);
				// The cached key object is kept in step with the new value right after the data
				// changes.
				entityData.MaTkb = value;
				// update the Id since its been modified
				this.EntityId.MaTkb = value;
				// Only Unchanged is promoted. An Added entity stays Added through any number of
				// edits.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                
				// The changed event carries the new value and, through OnColumnChanged, notifies
				// the parent list; the property-changed notice for binding comes last.
				OnColumnChanged(ThoiKhoaBieuColumn.MaTkb, entityData.MaTkb);				
				OnPropertyChanged("MaTkb");
			}
		}
        /// <summary>
        /// Section code, limited to 12 characters both by this attribute and by the validation rule
        /// further down.
        /// </summary>
        [DataObjectField(false, false, false, 12)]
        [BindableAttribute(true)]
		[Description("")]
		public virtual System.String MaLopHp
		{
			get
			{
				return entityData.MaLopHp; 
			}

			set
			{
				// Strings compare by value, so assigning an equal string does nothing; null and
				// empty count as different.
				if (entityData.MaLopHp == value)
					return;
                    
				OnColumnChanging(ThoiKhoaBieuColumn.MaLopHp, entityData.MaLopHp);
				entityData.MaLopHp = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                
				OnColumnChanged(ThoiKhoaBieuColumn.MaLopHp, entityData.MaLopHp);				
				OnPropertyChanged("MaLopHp");
			}
		}
        [DataObjectField(false, false, false)]
        [BindableAttribute(true)]
		[Description("")]
		public virtual System.DateTime ThoiGianBatDau
		{
			get
			{
				return entityData.ThoiGianBatDau; 
			}

			set
			{
				if (entityData.ThoiGianBatDau == value)
					return;
                    
				OnColumnChanging(ThoiKhoaBieuColumn.ThoiGianBatDau, entityData.ThoiGianBatDau);
				entityData.ThoiGianBatDau = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                
				OnColumnChanged(ThoiKhoaBieuColumn.ThoiGianBatDau, entityData.ThoiGianBatDau);				
				OnPropertyChanged("ThoiGianBatDau");
			}
		}
        /// <summary>
        /// Nullable start period. Lifted equality treats null and null as equal, so setting null
        /// over null does nothing.
        /// </summary>
        [DataObjectField(false, false, true)]
        [BindableAttribute(true)]
		[Description("")]
		public virtual System.Int32? TuTiet
		{
			get
			{
				return entityData.TuTiet; 
			}

			set
			{
				if (entityData.TuTiet == value)
					return;
                    
				OnColumnChanging(ThoiKhoaBieuColumn.TuTiet, entityData.TuTiet);
				entityData.TuTiet = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                
				OnColumnChanged(ThoiKhoaBieuColumn.TuTiet, entityData.TuTiet);				
				OnPropertyChanged("TuTiet");
			}
		}
        [DataObjectField(false, false, true)]
        [BindableAttribute(true)]
		[Description("")]
		public virtual System.Int32? DenTiet
		{
			get
			{
				return entityData.DenTiet; 
			}

			set
			{
				if (entityData.DenTiet == value)
					return;
                    
				OnColumnChanging(ThoiKhoaBieuColumn.DenTiet, entityData.DenTiet);
				entityData.DenTiet = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                
				OnColumnChanged(ThoiKhoaBieuColumn.DenTiet, entityData.DenTiet);				
				OnPropertyChanged("DenTiet");
			}
		}
        /// <summary>
        /// Room number column. The linked room record is held separately in MaPhongSource, and this
        /// setter does not touch it.
        /// </summary>
        [DataObjectField(false, false, false)]
        [BindableAttribute(true)]
		[Description("")]
		public virtual System.Int32 MaPhong
		{
			get
			{
				return entityData.MaPhong; 
			}

			set
			{
				if (entityData.MaPhong == value)
					return;
                    
				OnColumnChanging(ThoiKhoaBieuColumn.MaPhong, entityData.MaPhong);
				entityData.MaPhong = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
                
				OnColumnChanged(ThoiKhoaBieuColumn.MaPhong, entityData.MaPhong);				
				OnPropertyChanged("MaPhong");
			}
		}
        
		/// <summary>
		///		The "Parent" <see cref="QLTB.Entities.LopHocPhan"/>.
		/// </summary>
	    [Browsable(false)]
	    [XmlIgnore]
		[BindableAttribute(true)]
		public virtual LopHocPhan MaLopHpSource
		{
			get
			{
				return entityData.MaLopHpSource;
			}

			// Setting the linked record raises no events, leaves the state unchanged and does not
			// update MaLopHp.
			set
			{
				entityData.MaLopHpSource = value;
			}
		}
		/// <summary>
		///		The "Parent" <see cref="QLTB.Entities.PhongHoc"/>.
		/// </summary>
	    [Browsable(false)]
	    [XmlIgnore]
		[BindableAttribute(true)]
		public virtual PhongHoc MaPhongSource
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
		


		#endregion
		
		#region Validation

		/// <summary>
		///	Adds the validation rules for this object
		/// </summary>
		/// <remarks>
		///	The validation rules are attached to the ValidationRules property
		///	of the base BusinessEntityBase class.
		///	Typical Validation would include Validation Rules (with parameters).
		/// </remarks>
		protected override void AddValidationRules()
		{
			// Both rules target MaLopHp, the only text column; the limit of 12 matches the length
			// in its DataObjectField attribute.
			ValidationRules.AddRule( Validation.CommonRules.NotNull, new Validation.ValidationRuleArgs("MaLopHp", "Ma Lop Hp"));
			ValidationRules.AddRule( Validation.CommonRules.StringMaxLength, new Validation.CommonRules.MaxLengthRuleArgs("MaLopHp", "Ma Lop Hp", 12));
		}
		
		#endregion
     
		#region Public Properties
		
		/// <summary>
		///		Returns the type (name) of this table.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)] 
		public override string TableName
		{
			get { return "ThoiKhoaBieu"; }
		}
		
		/// <summary>
		///		Returns the columns for this table.
		/// </summary>
		[Browsable(false)] 
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Column names in table order as the table spells them. Casing differs from the
				// property names, for example MaTKB against MaTkb.
				string[] temp = new string[6];
				temp[0] = "MaTKB";
				temp[1] = "MaLopHP";
				temp[2] = "ThoiGianBatDau";
				temp[3] = "TuTiet";
				temp[4] = "DenTiet";
				temp[5] = "MaPhong";
				return temp;
			}
		}
		#endregion
		
		#region Events

		/// <summary>
		/// Delegate for CancelAddNew, with the same signature as EventHandler.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

        [NonSerialized]
        private CancelAddNewEventHandler CancelAddNewHandler;

		/// <summary>
		/// Fires when CancelEdit is called.  Allows linqed object to remove itself from BindingList.
		/// </summary>		
		public event CancelAddNewEventHandler CancelAddNew
		{
			add
			{
				CancelAddNewEventHandler _handler;
				CancelAddNewEventHandler _oldHandler;

				do 
				{
					_oldHandler = CancelAddNewHandler;
					_handler = (CancelAddNewEventHandler)Delegate.Combine(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref CancelAddNewHandler, _handler, _oldHandler) != _oldHandler);
			}
			remove
			{
				CancelAddNewEventHandler _handler;
				CancelAddNewEventHandler _oldHandler;

				do 
				{
					_oldHandler = CancelAddNewHandler;
					_handler = (CancelAddNewEventHandler)Delegate.Remove(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref CancelAddNewHandler, _handler, _oldHandler) != _oldHandler);
			}

		}

		/// <summary>
		/// Raised unless entity events are suppressed. The handler is read once into a local so
		/// that a concurrent unsubscribe cannot null it between the check and the call.
		/// </summary>
		public void OnCancelAddNew() 
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNewHandler;
				if (handler != null)			
				{
					handler(this, EventArgs.Empty);
				}			
			}
		}
        
        #endregion
     
		#region IEditableObject Members
        
	    /// <summary>
	    /// Only the first call in a transaction takes the snapshot. Bindings may call BeginEdit
	    /// again, and those later calls must not overwrite the pre-edit values.
	    /// </summary>
	    void IEditableObject.BeginEdit()
	    {
			if (!inTxn)
			{
                // Clone copies the linked records too, so undo restores them as they were.
                this.backupData = this.entityData.Clone() as ThoiKhoaBieuEntityData;
			    inTxn = true;
			}
	    }

	    void IEditableObject.CancelEdit()
	    {
			if (inTxn)
			{
                // Restoring replaces the whole data object, EntityState included, so state changes
                // made during the edit are undone as well. No column events fire.
                this.entityData = this.backupData;
                backupData = null;
			    inTxn = false;
				// For an item the binding list has just added, cancelling also drops it from the
				// parent list.
				if (bindingIsNew)
				{
					// if this is a new object then CancelNew has been called
					// and we need to remove the entity from the binding list
					if (parentCollection != null)
					{
						parentCollection.Remove(this as ThoiKhoaBieu);
					}
				}
			}
	    }

	    /// <summary>
	    /// Drops the snapshot and settles the state, but only when IsDirty reports changes: a newly
	    /// bound item becomes Added, and an edited existing one moves from Unchanged to Changed.
	    /// </summary>
	    void IEditableObject.EndEdit()
	    {
			if (inTxn)
			{
                backupData = null;

			    
			    if (IsDirty)
			    {
					if (bindingIsNew)
					{
						// if this is a new object then ApplyNew has been called
						this.EntityState = EntityState.Added ;
						bindingIsNew = false;
					}
					else
					{
						if ( this.EntityState == EntityState.Unchanged )
						{
							this.EntityState = EntityState.Changed;
						}
					}
			    }
			    // Cleared even when nothing was dirty, so a later CancelEdit will not remove the
			    // item from the list.
			    bindingIsNew = false ;
                inTxn = false;


			}
			
	    }


		#endregion

		#region IBindingList/N-Tier Helper Methods
		
		/// <summary>
		///		Used internally to get/set a reference to the collection
		///		this object is contained within.  Used when deleting items 
		///		and for bindings.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}

			// Any value that is not a TList of ThoiKhoaBieu is stored as null.
			set
			{
				this.parentCollection = value as TList<ThoiKhoaBieu>;
			}
		}

		/// <summary>
		/// Notifies the parent list only outside an edit transaction and only when events are not
		/// suppressed. Changes made inside a BeginEdit/EndEdit pair send no list notice.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as ThoiKhoaBieu);
			}
		}		
		
		/// <summary>
		/// method called when an object needs to make a non-modified
		/// copy of this object.  This is the internal method. Calling
		/// this directly implements a "shallow copy" of the ThoiKhoaBieu object.
		/// </summary>
		/// <param name="existingCopies">list of objects already copied.  Used to avoid recursion and stackoverflow</param>
		/// <returns>A copied ThoiKhoaBieu object</returns>
		protected virtual ThoiKhoaBieu Copy(IDictionary existingCopies)
		{
			// A null dictionary starts a new copy graph. Callers that pass one share it, so
			// objects already copied are found again instead of being copied twice.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}			
			ThoiKhoaBieu copy = new ThoiKhoaBieu();
			// Registered before the linked records are copied, so a linked record copying through
			// the same dictionary can find this copy instead of making another.
			existingCopies.Add(this, copy);
			// make sure we don't fire any events on the new object
			copy.SuppressEntityEvents = true;
				// Values go through the setters, so column events would fire here without the
				// suppression just above.
				copy.MaTkb = this.MaTkb;
				copy.MaLopHp = this.MaLopHp;
				copy.ThoiGianBatDau = this.ThoiGianBatDau;
				copy.TuTiet = this.TuTiet;
				copy.DenTiet = this.DenTiet;
				copy.MaPhong = this.MaPhong;
	   
		        // A linked record already copied in this graph is reused, so two entries pointing
		        // at the same section share one copy. Otherwise it is copied with the same
		        // dictionary, and null stays null.
		        if( this.MaLopHpSource != null && existingCopies.Contains(this.MaLopHpSource) )
					copy.MaLopHpSource = existingCopies[this.MaLopHpSource] as LopHocPhan; 				
				else    
					copy.MaLopHpSource = MakeCopyOf(this.MaLopHpSource, existingCopies) as LopHocPhan;
				
		        if( this.MaPhongSource != null && existingCopies.Contains(this.MaPhongSource) )
					copy.MaPhongSource = existingCopies[this.MaPhongSource] as PhongHoc; 				
				else    
					copy.MaPhongSource = MakeCopyOf(this.MaPhongSource, existingCopies) as PhongHoc;

		    // State is copied last, after the setters, so the copy reports the source's state; for
		    // example, Unchanged stays Unchanged instead of the new object's Added.
		    copy.EntityState = EntityState;
			copy.SuppressEntityEvents = false;

			return copy;
		}

		/// <summary>
		///	Returns a new copy of the object.
		/// </summary>
		/// <returns>A copied ThoiKhoaBieu object.</returns>
		public virtual ThoiKhoaBieu Copy()
		{
			return this.Copy(null);
		}		
		
		/// <summary>
		/// Both Clone overloads return the same result as Copy, typed as object for ICloneable and
		/// ICloneableEx.
		/// </summary>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

		/// <summary>
		/// Helper method to clone anythign passed to it
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null gives null; any object that is not ICloneable throws NotSupportedException.
			if (x == null) return null;
			if (x is ICloneable) 
			{
				return (x as ICloneable).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");     
			}
		}
		
		/// <summary>
		/// Helper method to clone anythign passed to it using the hashtable of existing objects
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;
			
			// The dictionary-aware clone comes first so shared records stay shared. Plain
			// ICloneable falls back to an independent copy that ignores the dictionary.
			if (x is ICloneableEx) 
			{
				return (x as ICloneableEx).Clone(existingCopies);
			}
			else if (x is ICloneable) 
			{
				return (x as ICloneable).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");     
			}
		}
		/// <summary>
		/// method called when an object needs to make a non-modified
		/// copy of this object.  This is the external method. Calling
		/// this directly implements a "deep copy" of the ThoiKhoaBieu object.
		/// </summary>
		/// <returns>A copied ThoiKhoaBieu object</returns>
		public virtual ThoiKhoaBieu DeepCopy()
		{
			return EntityHelper.Clone<ThoiKhoaBieu>(this as ThoiKhoaBieu);
		}
		/// <summary>
		/// First closes any open edit transaction, then swaps the current values for the accepted
		/// snapshot, or for a fresh default record if AcceptChanges never ran.
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
            obj.CancelEdit();
            this.entityData = null;
            if(this._originalData != null)
            {
                // A clone is used so that later edits do not change the snapshot itself.
                this.entityData = this._originalData.Clone() as ThoiKhoaBieuEntityData;           
            }
            else
            {            
                // Without a snapshot, the fresh data holds default values and state Added.
                this.entityData = new ThoiKhoaBieuEntityData();           
            }
  
		}
		

        /// <summary>
        /// Base bookkeeping runs first; then the current values become the new baseline for
        /// CancelChanges and the change checks.
        /// </summary>
        public override void AcceptChanges()
        {
	        base.AcceptChanges();
            this._originalData = null;
            this._originalData = this.entityData.Clone() as ThoiKhoaBieuEntityData;           
        }
    
    
        /// <summary>
        /// Compares one column with the accepted snapshot; any other column value reports false.
        /// </summary>
        public  bool IsPropertyChanged(ThoiKhoaBieuColumn column)
        {
            if (this._originalData == null) return false;
            switch(column)
            {
		        case ThoiKhoaBieuColumn.MaTkb:
					return entityData.MaTkb != this._originalData.MaTkb;
		        case ThoiKhoaBieuColumn.MaLopHp:
					return entityData.MaLopHp != this._originalData.MaLopHp;
		        case ThoiKhoaBieuColumn.ThoiGianBatDau:
					return entityData.ThoiGianBatDau != this._originalData.ThoiGianBatDau;
		        case ThoiKhoaBieuColumn.TuTiet:
					return entityData.TuTiet != this._originalData.TuTiet;
		        case ThoiKhoaBieuColumn.DenTiet:
					return entityData.DenTiet != this._originalData.DenTiet;
		        case ThoiKhoaBieuColumn.MaPhong:
					return entityData.MaPhong != this._originalData.MaPhong;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// True if any column differs from the accepted snapshot. The short-circuit stops comparing
        /// once one differs, and linked records and state are never compared.
        /// </summary>
        public bool HasDataChanged()
        {
            bool result = false;
            if (this._originalData == null) return result;
            
                result = result || entityData.MaTkb != this._originalData.MaTkb; 
                result = result || entityData.MaLopHp != this._originalData.MaLopHp; 
                result = result || entityData.ThoiGianBatDau != this._originalData.ThoiGianBatDau; 
                result = result || entityData.TuTiet != this._originalData.TuTiet; 
                result = result || entityData.DenTiet != this._originalData.DenTiet; 
                result = result || entityData.MaPhong != this._originalData.MaPhong; 
            
            return result;
        }
        
        
        #region GetOriginalEntity
		/// <summary>
		/// With a snapshot, builds a new entity from its values, which leaves MaTkb at zero and the
		/// state Added. Without one, it returns a copy of the current entity.
		/// </summary>
		public ThoiKhoaBieu GetOriginalEntity()
		{
            if(_originalData != null)
                return ThoiKhoaBieu.CreateThoiKhoaBieu(_originalData.MaLopHp, _originalData.ThoiGianBatDau, _originalData.TuTiet, _originalData.DenTiet, _originalData.MaPhong);
            else
                return (ThoiKhoaBieu)this.Clone();
            
		}
        #endregion
        

		#endregion
        
        #region Equals and GetHashCode Overrides
		/// <summary>
		/// Compares this to another <see cref="ThoiKhoaBieu"/> object.  Equality is defined as having the same primary key values.
		/// </summary>
		/// <param name="Object1">The <see cref="ThoiKhoaBieu"/> to compare to.</param>
		/// <returns>Success is both objects have the same primary key values.</returns>
		/// <remarks>Must be overridden byt the inheriting class.</remarks>
		public override bool Equals(object Object1)
		{
          // DBNull and other types are unequal; any ThoiKhoaBieuBase is compared value by value.
          if (Object1 != null && Object1 != DBNull.Value && Object1 is ThoiKhoaBieuBase)  
            return ValueEquals(this, (ThoiKhoaBieuBase) Object1);
          else
            return false;
		}	
		
		/// <summary>
		/// Hashcode generator
		/// </summary>
		/// <returns>An int representing the hash code for this object</returns>
		public override int GetHashCode()
		{
				// XORs the hashes of every column. The nullable periods hash through their text,
				// so null hashes as the empty string, and entries that ValueEquals calls equal get
				// equal hashes.
				return MaTkb.GetHashCode() ^ MaLopHp.GetHashCode() ^ ThoiGianBatDau.GetHashCode() ^ (TuTiet.HasValue ? TuTiet.ToString() : string.Empty).GetHashCode() ^ (DenTiet.HasValue ? DenTiet.ToString() : string.Empty).GetHashCode() ^ MaPhong.GetHashCode() ;
		}
		
		/// <summary>
		/// Compares this to another <see cref="ThoiKhoaBieu"/> object.  Equality is defined as having the same primary key values.
		/// </summary>
		/// <param name="toObject">The object to compare to.</param>
		/// <returns>Success if both objects have the same primary key values, false otherwise.</returns>
		/// <remarks>Must be overridden by the inheriting class.</remarks>
		public virtual bool Equals(ThoiKhoaBieuBase toObject)
		{
			if (toObject == null)  return false;
			//Perform a ValueEquals and return;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compares this to another <see cref="ThoiKhoaBieu"/> object, based on the values of their members.
		/// </summary>
		/// <param name="Object1">First Object.</param>
		/// <param name="Object2">Second Object.</param>
		/// <returns>Success if all member values of both objects are the same; false otherwise.</returns>
		public static bool ValueEquals(ThoiKhoaBieuBase Object1, ThoiKhoaBieuBase Object2)
		{						
			// check for both being null
			if (Object1 == null && Object2 == null) return true;
			// This help catch nulls and is faster for Non-Null values
			if ((Object1 == null) ^ (Object2 == null)) return false;
			// Checks every column, not only MaTkb, so two rows with the same key but different
			// rooms are unequal.
			bool result = true;				
			
				if (Object1.MaTkb != Object2.MaTkb) result = false;
				if (Object1.MaLopHp != Object2.MaLopHp) result = false;
				if (Object1.ThoiGianBatDau != Object2.ThoiGianBatDau) result = false;
				// Two nulls count as equal, and a null against a value counts as unequal. For
				// example, TuTiet 3 against null gives false, while null against null leaves the
				// result true.
				if (Object1.TuTiet != null && Object2.TuTiet != null)
				{
					if(Object1.TuTiet != Object2.TuTiet) result = false;
				} 
				else if( Object1.TuTiet != null ^ Object2.TuTiet != null )
				{
					result = false;
				}
				if (Object1.DenTiet != null && Object2.DenTiet != null)
				{
					if(Object1.DenTiet != Object2.DenTiet) result = false;
				} 
				else if( Object1.DenTiet != null ^ Object2.DenTiet != null )
				{
					result = false;
				}
				if (Object1.MaPhong != Object2.MaPhong) result = false;
			
			
			return result;
		}
		
		/// <summary>
		/// 	Compare 2 objects based on the values of the Primary Keys
		/// </summary>
		/// <param name="obj">Object to compare to current object</param>
		/// <returns>Zero if both PK values are the same; -1 if any primary key value in this <see cref="ThoiKhoaBieu"/> is less than the supplied object; +1 if any primary key value in this <see cref="ThoiKhoaBieu"/> is greater than the supplied object.</returns>
		/// <remarks>Must be overridden byt the inheriting class.</remarks>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region ISite Members
		#region Design Mode code

		/// <summary>
		/// Design-surface host; it is only stored and returned.
		/// </summary>
		ISite _site = null;

		/// <summary>
		/// Gets or sets the site where this ThoiKhoaBieu object is hosted on the Design mode surfact
		/// </summary>
		/// <exclude />
		[Browsable(false),
		SoapIgnore,
		XmlIgnore]
		public ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}

		#endregion


		#endregion
		
		#region Disposable

        /// <summary>
        /// Handlers for Disposed, left out of serialization.
        /// </summary>
        [NonSerialized]
        private EventHandler onDisposeEventHandler;
        
		public event EventHandler Disposed
		{
			add
			{
				EventHandler _handler;
				EventHandler _oldHandler;

				do 
				{
					_oldHandler = onDisposeEventHandler;
					_handler = (EventHandler)Delegate.Combine(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref onDisposeEventHandler, _handler, _oldHandler) != _oldHandler);
			}
			remove
			{
				EventHandler _handler;
				EventHandler _oldHandler;

				do 
				{
					_oldHandler = onDisposeEventHandler;
					_handler = (EventHandler)Delegate.Remove(_oldHandler, value);
				} 
                while (Interlocked.CompareExchange(ref onDisposeEventHandler, _handler, _oldHandler) != _oldHandler);
			}

		}
		
		/// <summary>
		/// Detaches from the binding list before Dispose(true) raises Disposed, so handlers see an
		/// entity that is no longer linked to a list.
		/// </summary>
		public virtual void Dispose()
		{
			// disassociate bindinglist
			this.parentCollection = null;
		    
		    Dispose(true);
		    
		    // Use SupressFinalize in case a subclass
		    // of this type implements a finalizer.
		    GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these  
			// operations, as well as in your methods that use the resource. 
			if (disposing) 
			{
				// Indicate that the instance has been disposed.
				if (onDisposeEventHandler != null) 
					onDisposeEventHandler(this, EventArgs.Empty);
			}		
		}

		#endregion
		
		#region EntityId Property
	
		/// <summary>
		/// Gets or sets the <see cref="ThoiKhoaBieuKey">primary key</see> for this <see cref="ThoiKhoaBieu">ThoiKhoaBieu</see>.
		/// </summary>
		/// <value>The <see cref="ThoiKhoaBieuKey">primary key</see> for this <see cref="ThoiKhoaBieu">ThoiKhoaBieu</see>.</value>
		/// <remarks>The entity <see cref="ThoiKhoaBieuKey">primary key</see> is used to lookup instances in the <see cref="EntityLocator">EntityLocator</see> cache.</remarks>
		[XmlIgnore]
		public virtual ThoiKhoaBieuKey EntityId
		{
			get
			{
				// Built on the first read and kept. The MaTkb setter writes new key values into
				// this same object.
				if (_entityId == null)
				{
					_entityId = new ThoiKhoaBieuKey(this);
				}
				return _entityId;
			}
			set
			{
				// A new key is pointed back at this entity. Null clears the field, and the next
				// read builds a fresh key.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = (ThoiKhoaBieuKey) value;
			}
		}
		
		[NonSerialized]
		private ThoiKhoaBieuKey _entityId;
		
		#endregion
	
		#region IObjectState Members

		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{
			// State lives in the inner data object, so replacing entityData on cancel or copy
			// replaces the state too.
			get
			{
			    return entityData.EntityState ;
			}
			set
			{
				entityData.EntityState = value;
			}
		}

		/// <summary>
		///		Returns a unique string reprenting this <see cref="ThoiKhoaBieu">ThoiKhoaBieu</see>.
		/// </summary>
		/// <value>A unique string reprenting this <see cref="ThoiKhoaBieu">ThoiKhoaBieu</see>.</value>
		/// <remarks>
		///		The UniqueKey is made up of ClassName + "|" + primary key value(s).  It uses the <see cref="MaTkb">MaTkb</see> columns as its primary key.
		/// </remarks>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
    			// Cached on the first read; for example, MaTkb 42 gives ThoiKhoaBieu|42. Later
    			// MaTkb changes do not rebuild it.
    			if ( entityTrackingKey == null )
    				entityTrackingKey = (new StringBuilder()).Append("ThoiKhoaBieu").Append("|").Append(this.MaTkb.ToString()).ToString();
			    return entityTrackingKey;
			}
			// Null assignments are ignored, so the cached key cannot be reset through this setter.
			set {if(value!=null) entityTrackingKey=value;}			
		}
		#endregion
		
	    #region IPrintable Members       
        
        public override string ToString()
        {
            // {6} is the newline, {7} the type name and {8} the error line, which is empty when
            // there is no validation error.
            string st = "{7}{6}- MaTkb: {0}{6}- MaLopHp: {1}{6}- ThoiGianBatDau: {2}{6}- TuTiet: {3}{6}- DenTiet: {4}{6}- MaPhong: {5}{6}{8}";
            return string.Format(CultureInfo.InvariantCulture, st, this.MaTkb, this.MaLopHp, this.ThoiGianBatDau, (TuTiet.HasValue ? TuTiet.ToString() : string.Empty), (DenTiet.HasValue ? DenTiet.ToString() : string.Empty), this.MaPhong, Environment.NewLine, GetType().ToString(), (Error.Length == 0)?string.Empty:string.Format("- Error: {0}\n",Error));
        }
     
        #endregion
     
        #region Column Changed Helpers
		
		/// <summary>
		///		Called when a change to a column's value is occurring.
		/// </summary>
		/// <param name="column">The column being changed.</param>
        public virtual void OnColumnChanging(ThoiKhoaBieuColumn column)
        {
            // The one-argument forms pass null as the value.
            OnColumnChanging(column, null);
        }
        
        /// <summary>
		///		Called when a change to a column's value has occured.
		/// </summary>
		/// <param name="column">The column that changed.</param>
        public virtual void OnColumnChanged(ThoiKhoaBieuColumn column)
        {
        	OnColumnChanged(column, null);
		}
        
        /// <summary>
		///		Called when a change to a column's value is occurring.
		/// </summary>
		/// <param name="column">The column being changed.</param>
		/// <param name="value">The new value being set for this column.</param>
        public virtual void OnColumnChanging(ThoiKhoaBieuColumn column, object value)
        {
			// make sure we're not already tracking this entity
			// and the item is not new
        	if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
					EntityManager.StopTracking(entityTrackingKey);
			
			// Tracking is stopped first when the entity is tracked, is not Added, and the manager
			// is not set to track changed entities. The handlers are then skipped while events are
			// suppressed.
			if (!this.SuppressEntityEvents)
			{
				ThoiKhoaBieuEventHandler handler = this.onColumnChangingEventHandler;
				if (null != handler)
				{
					handler(this, new ThoiKhoaBieuEventArgs(column, value));
				}
			}
            
        }

        /// <summary>
		///		Called when a change to a column's value has occured.
		/// </summary>
		/// <param name="column">The column that changed.</param>
		/// <param name="value">The new value for this column.</param>
        public virtual void OnColumnChanged(ThoiKhoaBieuColumn column, object value)
        {
			if (!this.SuppressEntityEvents)
			{
				ThoiKhoaBieuEventHandler handler = this.onColumnChangedEventHandler;
				if (null != handler)
				{
					handler(this, new ThoiKhoaBieuEventArgs(column, value));
				}
				// The list notice also runs only when events are not suppressed, after the
				// handlers.
				OnEntityChanged();				
			}
        }

		#endregion

        #region ThoiKhoaBieuEntityData Class
	
		/// <summary>
		/// 	This type supports the entity framework of this library, and is not intended 
		///		to be used directly from your code.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ThoiKhoaBieuEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// Field defaults are the values of a new entity: zeros, an empty section code,
			/// DateTime.MinValue and null periods.
			/// </summary>
			public System.Int32 MaTkb = default(System.Int32);
			public System.String MaLopHp = string.Empty;
			public System.DateTime ThoiGianBatDau = DateTime.MinValue;
			public System.Int32? TuTiet = default(System.Int32?);
			public System.Int32? DenTiet = default(System.Int32?);
			public System.Int32 MaPhong = default(System.Int32);
			private LopHocPhan _maLopHpSource = null;
			private PhongHoc _maPhongSource = null;            
			
			/// <summary>
			///		The "Parent" <see cref="QLTB.Entities.LopHocPhan"/>.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public virtual LopHocPhan MaLopHpSource
			{
				get
				{
					return _maLopHpSource;
				}
				set
				{
					_maLopHpSource = value;
				}
			}
			
			/// <summary>
			///		The "Parent" <see cref="QLTB.Entities.PhongHoc"/>.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public virtual PhongHoc MaPhongSource
			{
				get
				{
					return _maPhongSource;
				}
				set
				{
					_maPhongSource = value;
				}
			}
			
			/// <summary>
			/// Copies values and state, and clones linked records separately without a shared
			/// dictionary, so two links to the same record become two distinct copies.
			/// </summary>
			public object Clone()
			{
			    ThoiKhoaBieuEntityData _tmp = new ThoiKhoaBieuEntityData();
		
					_tmp.MaTkb = MaTkb;
					_tmp.MaLopHp = MaLopHp;
					_tmp.ThoiGianBatDau = ThoiGianBatDau;
					_tmp.TuTiet = TuTiet;
					_tmp.DenTiet = DenTiet;
					_tmp.MaPhong = MaPhong;
				if (this.MaLopHpSource != null) _tmp.MaLopHpSource = MakeCopyOf(this.MaLopHpSource) as LopHocPhan;
				if (this.MaPhongSource != null) _tmp.MaPhongSource = MakeCopyOf(this.MaPhongSource) as PhongHoc;

	            _tmp.EntityState = this.EntityState;
			
			    return _tmp;
			}
			
			/// <summary>
			/// The dictionary form follows the entity's Copy: linked records already copied in this
			/// graph are reused, and the rest are copied with the same dictionary.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
				{
					existingCopies = new Hashtable();
				}			
				
		        ThoiKhoaBieuEntityData _tmp = new ThoiKhoaBieuEntityData();
					_tmp.MaTkb = MaTkb;
					_tmp.MaLopHp = MaLopHp;
					_tmp.ThoiGianBatDau = ThoiGianBatDau;
					_tmp.TuTiet = TuTiet;
					_tmp.DenTiet = DenTiet;
					_tmp.MaPhong = MaPhong;
					if ( this.MaLopHpSource != null && existingCopies.Contains(this.MaLopHpSource) ) _tmp.MaLopHpSource = existingCopies[this.MaLopHpSource] as LopHocPhan; else _tmp.MaLopHpSource = MakeCopyOf(this.MaLopHpSource, existingCopies) as LopHocPhan; 				
					if ( this.MaPhongSource != null && existingCopies.Contains(this.MaPhongSource) ) _tmp.MaPhongSource = existingCopies[this.MaPhongSource] as PhongHoc; else _tmp.MaPhongSource = MakeCopyOf(this.MaPhongSource, existingCopies) as PhongHoc; 				
	            _tmp.EntityState = this.EntityState;
			    return _tmp;
			}
            
			/// <summary>
			/// New data starts as Added, which is why newly built entities, and those reset by
			/// CancelChanges without a snapshot, report Added.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added ;
			[Browsable(false)]
			[XmlIgnore]
			public EntityState EntityState
			{
				get
				{
			        return currentEntityState ;
				}
				set
				{
					currentEntityState = value;
				}
			}
        }
        
        #endregion
				
    }
}
