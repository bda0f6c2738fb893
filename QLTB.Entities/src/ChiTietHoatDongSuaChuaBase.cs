/*
 * Keeps one set of column values in a nested data holder and swaps whole holders to support undo.
 * Three holders are used: the live one, a snapshot taken by AcceptChanges and a backup taken by
 * IEditableObject.BeginEdit. Because EntityState lives inside the holder, swapping holders also
 * swaps the state. Every column setter runs the same sequence: ignore an unchanged value, raise
 * ColumnChanging with the old value, write, move Unchanged to Changed, raise ColumnChanged (which
 * bubbles to the parent collection), then raise the property notification. Copying passes an
 * identity map so shared related objects are copied only once, and equality compares the four
 * column values only.
 */
using System ;
using System.Data ;
using System.Data.SqlClient ;
using System.Collections ;
using System.Text;

using System.Xml.Serialization ;
using System.ComponentModel;

using QLTB.Entities;
using QLTB.Entities.Validation;

namespace QLTB.Entities
{	
	/// <summary>
	/// This class is the base class for the <see cref="ChiTietHoatDongSuaChua"/> class which
	/// represent an entity in the ChiTietHoatDongSuaChua table.
	/// It provides the basic logic to implement custom business rules, validation
	/// and IEditableObject support.
	/// This implements IEditableObject which allows batching changes to an entity.
	/// Call BeginEdit and CancelEdit or EndEdit to control the batching of changes to the entity.
	/// If binding the entity to a grid, the grid will automatically call IEditableObject.BeginEdit.
	/// In this version of the entities the changes will be cancelled only if the call toIEditableObject.CancelEdit
	/// followes the call to IEditableObject.BeginEdit.
	/// It provides the basic logic to implement custom events to track data changes.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class ChiTietHoatDongSuaChuaBase : EntityBase
	    ,IChiTietHoatDongSuaChua, IEntityId<ChiTietHoatDongSuaChuaKey>
		, IComparable, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable
	{
		#region EntityData class
		
		/// <summary>
		/// This class holds the core data for the entity.
		/// It is used to create a copy of the data for "editing".
		/// Implements ICloneable for easier cloning of data since ArrayList.CopyTo
		/// only does a shallow copy.
		/// When adding or removing fields to this data structure, remember to add them
		/// in all constructors, the copy constructor and any class-specific routines
		/// that use the entity data structure.
		/// </summary>
		[Serializable]
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected internal class ChiTietHoatDongSuaChuaEntityData : ICloneable, ICloneableEx
		{			
			/// <summary>
			/// Key column value, 0 until assigned. The outer MaHoatDongSuaChua setter writes it
			/// here and mirrors it into EntityId, but assigning this field directly does neither.
			/// </summary>
			public int MaHoatDongSuaChua = (int)0;
			/// <summary>
			/// Maintains a cache of all related table references.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public virtual CanBo MaCanBoQuanLySource
			{
				// Holds the loaded related CanBo object next to its key string. Clone copies it
				// deeply, so a CancelEdit that restores the backup also restores the reference
				// held before BeginEdit.
				get
				{
					return _maCanBoQuanLySource; 
				}
				set
				{
					_maCanBoQuanLySource = value;
				}
			}
			
			/// <summary>
			/// Maintains a cache of all related table references.
			/// </summary>
			[Browsable(false)]
			[XmlIgnore]
			public virtual HoatDongSuaChua MaHoatDongSuaChuaSource
			{
				get
				{
					return _maHoatDongSuaChuaSource; 
				}
				set
				{
					_maHoatDongSuaChuaSource = value;
				}
			}
			

			
	
			#region Constructors
			/// <summary>
			/// Field initializers supply the defaults: key 0, strings and date null, related
			/// objects null and EntityState Added.
			/// </summary>
			public ChiTietHoatDongSuaChuaEntityData()
			{	}
			#endregion Constructors

			#region ICloneable Members
	
			/// <summary>
			/// Scalar columns are copied directly, since strings are immutable and DateTime? is a
			/// value type. Related objects go through MakeCopyOf, which calls their
			/// ICloneable.Clone. EntityState is copied as well. Example: BeginEdit on an Unchanged
			/// entity takes this clone, a setter moves the live state to Changed, and CancelEdit
			/// brings back the clone, so the state reads Unchanged again.
			/// </summary>
			public object Clone()
			{
				ChiTietHoatDongSuaChuaEntityData _tmp = new ChiTietHoatDongSuaChuaEntityData();
				_tmp.MaHoatDongSuaChua = this.MaHoatDongSuaChua;
				_tmp.MaCanBoQuanLy = this.MaCanBoQuanLy;
				_tmp.NgaySuaChua = this.NgaySuaChua;
				_tmp.HuongGiaiQuyet = this.HuongGiaiQuyet;
				if (MaCanBoQuanLySource != null) _tmp.MaCanBoQuanLySource = ChiTietHoatDongSuaChuaBase.MakeCopyOf(this.MaCanBoQuanLySource) as CanBo;
				if (MaHoatDongSuaChuaSource != null) _tmp.MaHoatDongSuaChuaSource = ChiTietHoatDongSuaChuaBase.MakeCopyOf(this.MaHoatDongSuaChuaSource) as HoatDongSuaChua;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			
			/// <summary>
			/// Does the same as Clone() but passes an identity map keyed by the source object. A
			/// null map is replaced with a new Hashtable, so the lookups below always have a map to
			/// use.
			/// </summary>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null) existingCopies = new Hashtable();
				ChiTietHoatDongSuaChuaEntityData _tmp = new ChiTietHoatDongSuaChuaEntityData();
				_tmp.MaHoatDongSuaChua = this.MaHoatDongSuaChua;
				_tmp.MaCanBoQuanLy = this.MaCanBoQuanLy;
				_tmp.NgaySuaChua = this.NgaySuaChua;
				_tmp.HuongGiaiQuyet = this.HuongGiaiQuyet;
				// When this CanBo was already copied earlier in the same pass, its existing copy
				// is reused. Two details that point at one CanBo therefore still share one copy
				// afterwards, instead of getting two separate copies.
				if (MaCanBoQuanLySource != null && existingCopies.Contains(MaCanBoQuanLySource)) _tmp.MaCanBoQuanLySource = existingCopies[MaCanBoQuanLySource] as CanBo; else if (MaCanBoQuanLySource != null) _tmp.MaCanBoQuanLySource = ChiTietHoatDongSuaChuaBase.MakeCopyOf(this.MaCanBoQuanLySource, existingCopies) as CanBo;
				if (MaHoatDongSuaChuaSource != null && existingCopies.Contains(MaHoatDongSuaChuaSource)) _tmp.MaHoatDongSuaChuaSource = existingCopies[MaHoatDongSuaChuaSource] as HoatDongSuaChua; else if (MaHoatDongSuaChuaSource != null) _tmp.MaHoatDongSuaChuaSource = ChiTietHoatDongSuaChuaBase.MakeCopyOf(this.MaHoatDongSuaChuaSource, existingCopies) as HoatDongSuaChua;
				_tmp.EntityState = this.EntityState;
				return _tmp;
			}
			#endregion ICloneable Members

			#region Custom Members

      		/// <summary>
      		/// State is kept in the data holder rather than on the entity. Every snapshot swap
      		/// (BeginEdit backup, CancelEdit, CancelChanges) then carries the matching state with
      		/// it.
      		/// </summary>
      		[XmlIgnore]
			[Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
					
			/// <summary>
			/// A new holder counts as a row that has not been stored yet. This is also the state
			/// CancelChanges falls back to when no snapshot exists.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			/// A null value stands for an empty nullable column. The 12 and 200 character limits
			/// are not checked when these fields are written; they are checked only by the
			/// validation rules.
			/// </summary>
			public string MaCanBoQuanLy = null;
			public DateTime? NgaySuaChua = null;
			public string HuongGiaiQuyet = null;
			private CanBo _maCanBoQuanLySource = null;
			private HoatDongSuaChua _maHoatDongSuaChuaSource = null;
			#endregion Custom Members
		}
		#endregion
		
		#region Variable Declarations

		/// <summary>
		/// Live values that every property reads and writes. CancelEdit and CancelChanges replace
		/// the whole object, so code must not keep a reference to it across those calls.
		/// </summary>
		private ChiTietHoatDongSuaChuaEntityData entityData;
		/// <summary>
		/// Snapshot made by AcceptChanges, and null until the first call. IsPropertyChanged,
		/// HasDataChanged, GetOriginalEntity and CancelChanges all compare against it or restore
		/// from it.
		/// </summary>
		private ChiTietHoatDongSuaChuaEntityData _originalData;
		/// <summary>
		/// Non-null only between IEditableObject.BeginEdit and the matching EndEdit or CancelEdit.
		/// </summary>
		private ChiTietHoatDongSuaChuaEntityData backupData;
     	/// <summary>
     	/// Built on first read of EntityTrackingKey and then reused.
     	/// </summary>
     	private string entityTrackingKey;
		
		/// <summary>
		/// The pointer to the parent collection this entity belongs to.
		/// This is needed to support databinding delete operations in combination
		/// with the IEditableObject support.
		/// </summary>
        [NonSerialized]
		private TList<ChiTietHoatDongSuaChua> parentCollection;	
		
		
		#endregion
		
		/// <summary>
		/// Event. Occurs when changing the underlying data. 
		/// </summary>
        [NonSerialized]
		private ChiTietHoatDongSuaChuaEventHandler onColumnChanging;
		
		/// <summary>
		/// Event. Occurs after changes to the underlying column data occur. 
		/// </summary>
        [NonSerialized]
		private ChiTietHoatDongSuaChuaEventHandler onColumnChanged;
		
		/// <summary>
		/// Created on demand by the EntityId getter.
		/// </summary>
		private ChiTietHoatDongSuaChuaKey _entityId;
		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaBase"/> class.
		/// </summary>
		public ChiTietHoatDongSuaChuaBase()
		{
			entityData = new ChiTietHoatDongSuaChuaEntityData();
			backupData = null;
		}		

		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaBase"/> class.
		/// </summary>
		public ChiTietHoatDongSuaChuaBase(string _maCanBoQuanLy, DateTime? _ngaySuaChua, string _huongGiaiQuyet)
		{
			// Starts from a fresh holder in the Added state. The property setters below still run
			// their full change sequence, but the state stays Added because only Unchanged is
			// promoted.
			entityData = new ChiTietHoatDongSuaChuaEntityData();
			backupData = null;

			// Values go through the setters, so any ColumnChanging and ColumnChanged subscribers
			// see them. MaHoatDongSuaChua has no parameter and remains 0.
			this.MaCanBoQuanLy = _maCanBoQuanLy;
			this.NgaySuaChua = _ngaySuaChua;
			this.HuongGiaiQuyet = _huongGiaiQuyet;
		}
		
		/// <summary>
		/// Builds the concrete ChiTietHoatDongSuaChua type through its parameterless constructor
		/// and then assigns the columns through the setters. The result is in the Added state with
		/// key 0.
		/// </summary>
		public static ChiTietHoatDongSuaChua CreateChiTietHoatDongSuaChua(string _maCanBoQuanLy, DateTime? _ngaySuaChua, string _huongGiaiQuyet)
		{
			ChiTietHoatDongSuaChua newChiTietHoatDongSuaChua = new ChiTietHoatDongSuaChua();
			newChiTietHoatDongSuaChua.MaCanBoQuanLy = _maCanBoQuanLy;
			newChiTietHoatDongSuaChua.NgaySuaChua = _ngaySuaChua;
			newChiTietHoatDongSuaChua.HuongGiaiQuyet = _huongGiaiQuyet;
			
			return newChiTietHoatDongSuaChua;
		}
		#endregion Constructors
		#region Public Properties

		/// <summary>
		///  This Property hold the Primary Key(s) of the table ChiTietHoatDongSuaChua.
		/// </summary>		
		[Description("")]
		[DataObjectField(true, true, false)]
		[ReadOnly (false)]		
		[Bindable(true)]	
		public virtual int MaHoatDongSuaChua
		{
			get { return entityData.MaHoatDongSuaChua; }
				
			set
			{
				// Assigning the current value returns early, with no events, no state change and
				// no change to EntityId.
				if (entityData.MaHoatDongSuaChua == value)
					return;
				
				// Subscribers receive the old value before it is overwritten.
				OnColumnChanging(ChiTietHoatDongSuaChuaColumn.MaHoatDongSuaChua, entityData.MaHoatDongSuaChua);
				entityData.MaHoatDongSuaChua = value;
				// Keeps the primary-key object in step with the column. Reading EntityId creates
				// the key object first if it does not exist yet.
				EntityId.MaHoatDongSuaChua = value;
				// Only Unchanged is promoted. An Added row stays Added, so a row that has not been
				// stored yet is not turned into an update.
				if (this.EntityState == QLTB.Entities.EntityState.Unchanged) this.EntityState = QLTB.Entities.EntityState.Changed;
				// Passes the new value. This call also bubbles the change to parentCollection
				// unless an edit transaction or event suppression blocks it.
				OnColumnChanged(ChiTietHoatDongSuaChuaColumn.MaHoatDongSuaChua, entityData.MaHoatDongSuaChua);
				OnPropertyChanged("MaHoatDongSuaChua");
			}
		}

		/// <summary>
		///  The MaCanBoQuanLy field, at most 12 characters.
		///  String is nullable.
		/// </summary>		
		[Description("")]
		[Bindable(true)]	
		[DataObjectField(false, false, true,12)]		
		public virtual string MaCanBoQuanLy
		{
			get { return entityData.MaCanBoQuanLy; }
				
			set
			{
				// String == compares by value and treats null equal to null. Setting null on a
				// null column, or the same text, therefore does nothing.
				if (entityData.MaCanBoQuanLy == value)
					return;
				
				OnColumnChanging(ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy, entityData.MaCanBoQuanLy);
				entityData.MaCanBoQuanLy = value;
				if (this.EntityState == QLTB.Entities.EntityState.Unchanged) this.EntityState = QLTB.Entities.EntityState.Changed;
				OnColumnChanged(ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy, entityData.MaCanBoQuanLy);
				OnPropertyChanged("MaCanBoQuanLy");
			}
		}

		/// <summary>
		///  The NgaySuaChua field. Nullable.
		/// </summary>		
		[Description("")]
		[DataObjectField(false, false, true)]
		[Bindable(true)]	
		public virtual DateTime? NgaySuaChua
		{
			get { return entityData.NgaySuaChua; }
				
			set
			{
				// Lifted DateTime? comparison: two nulls are equal, a null and a value are
				// unequal, and otherwise the dates are compared.
				if (entityData.NgaySuaChua == value)
					return;
				
				OnColumnChanging(ChiTietHoatDongSuaChuaColumn.NgaySuaChua, entityData.NgaySuaChua);
				entityData.NgaySuaChua = value;
				if (this.EntityState == QLTB.Entities.EntityState.Unchanged) this.EntityState = QLTB.Entities.EntityState.Changed;
				OnColumnChanged(ChiTietHoatDongSuaChuaColumn.NgaySuaChua, entityData.NgaySuaChua);
				OnPropertyChanged("NgaySuaChua");
			}
		}

		/// <summary>
		///  The HuongGiaiQuyet field, at most 200 characters. Nullable.
		/// </summary>		
		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 200)]		
		public virtual string HuongGiaiQuyet
		{
			get { return entityData.HuongGiaiQuyet; }
				
			set
			{
				// The same guard-and-notify sequence as the other columns. Length is not checked
				// here; text over 200 characters is stored and reported only by the validation
				// rule.
				if (entityData.HuongGiaiQuyet == value)
					return;
				
				OnColumnChanging(ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet, entityData.HuongGiaiQuyet);
				entityData.HuongGiaiQuyet = value;
				if (this.EntityState == QLTB.Entities.EntityState.Unchanged) this.EntityState = QLTB.Entities.EntityState.Changed;
				OnColumnChanged(ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet, entityData.HuongGiaiQuyet);
				OnPropertyChanged("HuongGiaiQuyet");
			}
		}
		
		#region Source Properties

		/// <summary>
		/// Reference Keys to Tabel [CanBo] 
		/// </summary>
		[Browsable(false)]
		[Bindable(true)]
		[XmlIgnore]
		public virtual CanBo MaCanBoQuanLySource
		{
			get { return entityData.MaCanBoQuanLySource; }

			// Writes straight to the holder without events or any state change. It does not update
			// MaCanBoQuanLy, so the key string and the related object are set independently.
			set { entityData.MaCanBoQuanLySource = value; }
		}	
		/// <summary>
		/// Reference Keys to Tabel [HoatDongSuaChua] 
		/// </summary>
		[Browsable(false)]
		[Bindable(true)]
		[XmlIgnore]
		public virtual HoatDongSuaChua MaHoatDongSuaChuaSource
		{
			get { return entityData.MaHoatDongSuaChuaSource; }

			// Like MaCanBoQuanLySource, this changes neither MaHoatDongSuaChua nor EntityState.
			set { entityData.MaHoatDongSuaChuaSource = value; }
		}	
		#endregion Source Properties

		#endregion

		#region Validation Support
		/// <summary>
		/// Associates validation rules with the entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Each rule takes the property name, a display name and the limit. Example: a
			// 13-character MaCanBoQuanLy breaks the first rule, while a 12-character one passes.
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("MaCanBoQuanLy", "Ma Can Bo Quan Ly", 12));
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("HuongGiaiQuyet", "Huong Giai Quyet", 200));
			
		}
		#endregion
	
		#region IEditableObject members

		/// <summary>
		/// Returns TableName - the name of the table in the database the data represents
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string TableName
		{
			get { return "ChiTietHoatDongSuaChua"; }
		}
		
		/// <summary>
		/// Returns the columns of the table in the database the data represents
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get 
			{
				// A new array is built on every read, so a caller that changes it does not affect
				// later reads.
				string[] _columns = new string[4];
                    _columns[0] = "MaHoatDongSuaChua";
                    _columns[1] = "MaCanBoQuanLy";
                    _columns[2] = "NgaySuaChua";
                    _columns[3] = "HuongGiaiQuyet";
                    return _columns;
			}
		}
		

		/// <summary>
		/// Occurs when the entity is canceled being added to the collection.
		/// Intended to be used internally by the collections when canceling
		/// an untracked new entity that is being bound (via IBindingList.AddNew)
		/// to a control. Has no use outside of being bound to a control.
        /// This delegate is not thread safe.
		/// </summary>
        [NonSerialized]
        private ChiTietHoatDongSuaChuaBase.CancelAddNewEventHandler onCancelAddNew;

		/// <summary>
		/// Occurs when the entity is canceled being added to the collection.
		/// Intended to be used internally by the collections when canceling
		/// an untracked new entity that is being bound (via IBindingList.AddNew)
		/// to a control. Has no use outside of being bound to a control.
		/// </summary>
		public event ChiTietHoatDongSuaChuaBase.CancelAddNewEventHandler CancelAddNew
		{
			// Explicit accessors over a [NonSerialized] delegate field, so subscribers are not
			// serialized along with the entity.
			add { onCancelAddNew = (ChiTietHoatDongSuaChuaBase.CancelAddNewEventHandler)System.Delegate.Combine(onCancelAddNew, value); }
			remove { onCancelAddNew = (ChiTietHoatDongSuaChuaBase.CancelAddNewEventHandler)System.Delegate.Remove(onCancelAddNew, value);}
		}
        
        
		/// <summary>
		/// Allows the cancellation of an entity being added to the collection.
		/// Intended to be used internally by the collections when canceling
		/// an untracked new entity that is being bound (via IBindingList.AddNew)
		/// to a control. Has no use outside of being bound to a control.
		/// </summary>
        public void OnCancelAddNew()
        {
            // Nothing is raised while SuppressEntityEvents is set. The delegate is copied into a
            // local first, so an unsubscribe made between the null check and the call cannot leave
            // a null delegate to invoke.
            if (!this.SuppressEntityEvents)
            {
                CancelAddNewEventHandler handler = onCancelAddNew;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        
		/// <summary>
		/// True between BeginEdit and its matching EndEdit or CancelEdit.
		/// </summary>
		private bool inTxn = false;

		void IEditableObject.BeginEdit()
		{
			// Repeated BeginEdit calls, such as those made by a bound grid, are ignored while a
			// transaction is open. The backup therefore keeps the values from the first call.
			if(!inTxn)
			{
				// This is a deep clone, so later setter writes to entityData cannot reach the
				// backup.
				backupData = entityData.Clone() as ChiTietHoatDongSuaChuaEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if(inTxn)
			{
				// The whole holder is swapped back, which restores the columns, related objects
				// and EntityState together. Setters are bypassed, so no ColumnChanged or
				// PropertyChanged is raised for the restored values.
				entityData = backupData;
				backupData = null;
				inTxn=false;
				// An entity added through binding is removed from its collection on cancel, which
				// undoes the add. This happens only when parentCollection was set.
				if(this.bindingIsNew)
				{
					if(parentCollection != null) parentCollection.Remove((ChiTietHoatDongSuaChua)this);
				}
			}
		}
				
		void IEditableObject.EndEdit()
		{
			if(inTxn)
			{
				backupData = null;
				// A clean entity keeps its state. A dirty entity that was added through binding
				// becomes Added, and any other dirty entity is promoted only from Unchanged to
				// Changed.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
					}
				}			
				// Cleared even when nothing changed, so a later CancelEdit never removes an entity
				// whose edit was already committed.
				bindingIsNew = false;		
				inTxn=false;
			}
		}


		/// <summary>
		/// Set the reference to your parent collection via this property
		/// when you construct your object if you want IEditableObject to work
		/// properly with your collection when binding your collection to a grid.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// The 'as' cast turns any other type into null. That turns off both the removal in
			// CancelEdit and change bubbling.
			set { parentCollection = value as TList<ChiTietHoatDongSuaChua>; }
		}
		#endregion
		
		/// <summary>
		/// If we are part of a collection, when an object in the ChiTietHoatDongSuaChua
		/// parent collection changes, needing to bubble that change "up" to the parent
		/// collection.
		/// </summary>
		private void OnEntityChanged()
		{
			// Changes made inside an open edit transaction, or while events are suppressed, are
			// not passed to the parent collection.
			if (!(SuppressEntityEvents || inTxn) && parentCollection != null)
				parentCollection.EntityChanged(this as ChiTietHoatDongSuaChua);
		}			
		
		#region ICloneable Members
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>A new ChiTietHoatDongSuaChua object.</returns>
		protected virtual ChiTietHoatDongSuaChua Copy(IDictionary existingCopies)
		{
			if (existingCopies == null)
            {
	            existingCopies = new Hashtable();
            }
			ChiTietHoatDongSuaChua newChiTietHoatDongSuaChua;
			newChiTietHoatDongSuaChua = new ChiTietHoatDongSuaChua();
			// The new copy is registered before the related objects are copied. Any copy later in
			// the same pass that looks up this entity then gets this copy instead of making
			// another one.
			existingCopies.Add(this, newChiTietHoatDongSuaChua);
			// Silences the copy's column events while its values are filled in, so setting up the
			// copy raises no ColumnChanging or ColumnChanged.
			newChiTietHoatDongSuaChua.SuppressEntityEvents = true;
			
			newChiTietHoatDongSuaChua.MaHoatDongSuaChua = this.MaHoatDongSuaChua;
			newChiTietHoatDongSuaChua.MaCanBoQuanLy = this.MaCanBoQuanLy;
			newChiTietHoatDongSuaChua.NgaySuaChua = this.NgaySuaChua;
			newChiTietHoatDongSuaChua.HuongGiaiQuyet = this.HuongGiaiQuyet;
			if (this.MaCanBoQuanLySource != null && existingCopies.Contains(this.MaCanBoQuanLySource))
			{
			    newChiTietHoatDongSuaChua.MaCanBoQuanLySource = existingCopies[this.MaCanBoQuanLySource] as CanBo;
            }
            else
            {
			    // This branch also handles a null source, because MakeCopyOf returns null for
			    // null.
			    newChiTietHoatDongSuaChua.MaCanBoQuanLySource = MakeCopyOf
				    (this.MaCanBoQuanLySource, existingCopies) as CanBo;
            }
			if (this.MaHoatDongSuaChuaSource != null && existingCopies.Contains(this.MaHoatDongSuaChuaSource))
			{
			    newChiTietHoatDongSuaChua.MaHoatDongSuaChuaSource = existingCopies[this.MaHoatDongSuaChuaSource] as HoatDongSuaChua;
            }
            else
            {
			    newChiTietHoatDongSuaChua.MaHoatDongSuaChuaSource = MakeCopyOf
				    (this.MaHoatDongSuaChuaSource, existingCopies) as HoatDongSuaChua;
            }
			// State is copied last, after the setters have run. Example: copying a Changed entity
			// gives a copy that reads Changed, not the Added state a new entity starts with.
			newChiTietHoatDongSuaChua.EntityState = this.EntityState;
			newChiTietHoatDongSuaChua.SuppressEntityEvents = false;
			
			return newChiTietHoatDongSuaChua;
		}
	
		/// <summary>
		/// Creates a deep copy of the current entity.
		/// </summary>
		/// <returns>A new ChiTietHoatDongSuaChua object.</returns>
		public virtual ChiTietHoatDongSuaChua Copy()
		{
			// Starts a new copy pass with a fresh identity map.
			return Copy(null);
		}

		/// <summary>
		/// Support for ICloneable. Calls Copy().
		/// </summary>
		/// <returns>Returns a deep copy of the current instance.</returns>
		public object Clone()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Support for ICloneableEx. Calls Copy(IDictionary).
		/// </summary>
		/// <returns>Returns a deep copy of the current instance using the existing copies for references.</returns>
		public object Clone(IDictionary existingCopies)
		{
			// Reuses the caller's map, so copies made by an enclosing pass are shared rather than
			// duplicated.
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Makes a copy of the specified object if the object is not null.  If x is null the function returns null.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Returns null for null and calls Clone for any ICloneable. Any other type throws
			// NotSupportedException.
			if (x == null)
				return null;
			
			if (x is ICloneable)
				return ((ICloneable) x).Clone();
				
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		/// <summary>
		/// Makes a copy of the specified object using the existing copies of the object.
		/// If x is null the function returns null.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;
			
			// ICloneableEx is tested before ICloneable so the identity map is passed on. An object
			// that implements both, as this entity does, would otherwise be cloned without the
			// map.
			if (x is ICloneableEx)
				return ((ICloneableEx) x).Clone(existingCopies);

			if (x is ICloneable)
				return ((ICloneable) x).Clone();
							
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}

		/// <summary>
		/// Creates a deep copy of the current entity using serialization/deserialization
		/// to do the copy.
		/// </summary>
		/// <returns>A new ChiTietHoatDongSuaChua object.</returns>
		public virtual ChiTietHoatDongSuaChua DeepCopy()
		{
			return EntityHelper.Clone<ChiTietHoatDongSuaChua>(this as ChiTietHoatDongSuaChua);
		}
				
		#endregion ICloneable Members

		#region Change Tracking

		/// <summary>
		/// Cancels the current changes to the entity by calling IEditableObject.CancelEdit.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject) this).CancelEdit();
			// First closes any open edit transaction, then discards the live values. They are
			// rebuilt from a clone of the snapshot, so later edits cannot alter the snapshot.
			// Without a snapshot, all columns return to their defaults and the state to Added.
			entityData = null;
			
			if (_originalData != null)
			{
				entityData = _originalData.Clone() as ChiTietHoatDongSuaChuaEntityData;
			}
			else
			{
				entityData = new ChiTietHoatDongSuaChuaEntityData();
			}
		}

		/// <summary>
		/// Resets the entity change tracking.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The snapshot is a clone, so later writes to entityData leave it as it was at this
			// call.
			_originalData = entityData.Clone() as ChiTietHoatDongSuaChuaEntityData;
		}

		/// <summary>
		/// Returns true if the sepecified column has been changed.
		/// </summary>
		/// <param name="column">The column to check for changes.</param>
		/// <returns>True if the column has been changed.</returns>
		public bool IsPropertyChanged(ChiTietHoatDongSuaChuaColumn column)
		{
			// Compares the live holder with the snapshot column by column, and returns false
			// until AcceptChanges has run once. Example: setting MaCanBoQuanLy from "A" to
			// "B" and back to "A" reports false, because only the end values are compared.
			if (_originalData == null) return false;
			switch(column)
			{
          		 case ChiTietHoatDongSuaChuaColumn.MaHoatDongSuaChua:
          		     return entityData.MaHoatDongSuaChua != _originalData.MaHoatDongSuaChua;
          		 case ChiTietHoatDongSuaChuaColumn.MaCanBoQuanLy:
          		     return entityData.MaCanBoQuanLy != _originalData.MaCanBoQuanLy;
          		 case ChiTietHoatDongSuaChuaColumn.NgaySuaChua:
          		     return entityData.NgaySuaChua != _originalData.NgaySuaChua;
          		 case ChiTietHoatDongSuaChuaColumn.HuongGiaiQuyet:
          		     return entityData.HuongGiaiQuyet != _originalData.HuongGiaiQuyet;
				default:
				{
					// A column value this switch does not list is reported as unchanged.
					return false;
				}
			}
		}

		/// <summary>
		/// Returns true if the current object has changes.
		/// </summary>
		/// <returns>True if the current object has changes.</returns>
		public bool HasDataChanged()
		{
			bool hasChanged = false;
			// The short-circuit OR skips the remaining comparisons once one column differs. Like
			// IsPropertyChanged, it returns false without _originalData.
			if (_originalData == null) return hasChanged;
			hasChanged = hasChanged || this.entityData.MaHoatDongSuaChua != _originalData.MaHoatDongSuaChua;
			hasChanged = hasChanged || this.entityData.MaCanBoQuanLy != _originalData.MaCanBoQuanLy;
			hasChanged = hasChanged || this.entityData.NgaySuaChua != _originalData.NgaySuaChua;
			hasChanged = hasChanged || this.entityData.HuongGiaiQuyet != _originalData.HuongGiaiQuyet;

			return hasChanged;
		}
		
		/// <summary>
		/// Returns the current state of the object before changes were made.
		/// </summary>
		/// <returns>The original object.</returns>
		public ChiTietHoatDongSuaChua GetOriginalEntity()
		{
			// With a snapshot, the result is built from its three non-key columns through the
			// factory, so it starts in the Added state. Without a snapshot, a full copy of the
			// current entity is returned instead.
			if (this._originalData != null)
				return ChiTietHoatDongSuaChua.CreateChiTietHoatDongSuaChua(this._originalData.MaCanBoQuanLy, this._originalData.NgaySuaChua, this._originalData.HuongGiaiQuyet);
			else
				return (ChiTietHoatDongSuaChua)this.Clone();
		}
        
		#endregion 

		#region Comparison Methods

		/// <summary>
		/// Overrides Object.Equals().
		/// </summary>
		/// <returns>True if the objects are equal.</returns>
		public override bool Equals(object Object1)
		{
            // Rejects null, DBNull and any type outside this hierarchy. Any subclass is compared
            // by column values alone; related objects and EntityState are ignored.
            if (Object1 == null || Object1 == DBNull.Value || !(Object1 is ChiTietHoatDongSuaChuaBase))
                return false;
			return ValueEquals(this, (ChiTietHoatDongSuaChuaBase)Object1);
		}

		/// <summary>
		/// Overrides and hides Object.GetHashCode.
		/// </summary>
		/// <returns>Returns a hash value computed by
		/// adding the hash code of every public instance attribute.</returns>
		public override int GetHashCode()
		{
			// XORs the hashes of the four columns, and null text columns hash like an empty
			// string. Entities that ValueEquals treats as equal have equal column values, so they
			// get equal hashes. Example: two entities that differ only in EntityState hash the
			// same.
			return
				this.MaHoatDongSuaChua.GetHashCode() ^
				(this.MaCanBoQuanLy == null ? String.Empty : this.MaCanBoQuanLy.ToString()).GetHashCode() ^
				(this.NgaySuaChua == null ? String.Empty : this.NgaySuaChua.ToString()).GetHashCode() ^
				(this.HuongGiaiQuyet == null ? String.Empty : this.HuongGiaiQuyet.ToString()).GetHashCode();
		}

        /// <summary>
        /// Performs an equality comparison on two <see cref="ChiTietHoatDongSuaChuaBase"/> objects.
        /// </summary>
        /// <param name="toObject">The <see cref="ChiTietHoatDongSuaChuaBase"/> object instance to compare to.</param>
        /// <returns>Returns a Boolean value indicating if the two objects are equal
        /// by comparing all their fields</returns>
        public virtual bool Equals(ChiTietHoatDongSuaChuaBase toObject)
        {
            // Null is never equal. Otherwise this is the same value comparison that Equals(object)
            // uses.
            if (toObject == null) { return false; }
            return ValueEquals(this, toObject);
        }

		/// <summary>
		/// Performs a value equality comparison on two ChiTietHoatDongSuaChuaBase objects.
		/// </summary>
		/// <param name="Object1">A ChiTietHoatDongSuaChuaBase object.</param>
		/// <param name="Object2">A ChiTietHoatDongSuaChuaBase object.</param>
		/// <returns>Returns a Boolean value indicating if the two objects are equal by comparing all their fields</returns>
		public static bool ValueEquals(ChiTietHoatDongSuaChuaBase Object1, ChiTietHoatDongSuaChuaBase Object2)
		{
			// Rules: two nulls are equal and one null is unequal. Each nullable column is equal
			// when both sides are null or both hold equal values. All columns are checked, with no
			// early return. Example: MaCanBoQuanLy null against "" is unequal, even though both
			// hash the same.
			bool equalSoFar;

			// if both are null, they're equal
			if (Object1 == null && Object2 == null)
				return true;
            // if one is null but not both, return false.
            if ((Object1 == null) ^ (Object2 == null)) { return false; }

			// Value Equals
			equalSoFar = true;
			if (Object1.MaHoatDongSuaChua != Object2.MaHoatDongSuaChua) equalSoFar = false;
			if (Object1.MaCanBoQuanLy != null && Object2.MaCanBoQuanLy != null)
			{
				// value equals
				if (Object1.MaCanBoQuanLy != Object2.MaCanBoQuanLy) equalSoFar = false;
			}
			else
			{
				// either Object1.MaCanBoQuanLy or Object2.MaCanBoQuanLy is null -
				// if Object1.MaCanBoQuanLy is null Or Object2.MaCanBoQuanLy is null
				if ((Object1.MaCanBoQuanLy == null) ^ (Object2.MaCanBoQuanLy == null))
				{
					equalSoFar = false;
				}
			}
			if (Object1.NgaySuaChua != null && Object2.NgaySuaChua != null)
			{
				// value equals
				if (Object1.NgaySuaChua != Object2.NgaySuaChua) equalSoFar = false;
			}
			else
			{
				// either Object1.NgaySuaChua or Object2.NgaySuaChua is null -
				// if Object1.NgaySuaChua is null Or Object2.NgaySuaChua is null
				if ((Object1.NgaySuaChua == null) ^ (Object2.NgaySuaChua == null))
				{
					equalSoFar = false;
				}
			}
			if (Object1.HuongGiaiQuyet != null && Object2.HuongGiaiQuyet != null)
			{
				// value equals
				if (Object1.HuongGiaiQuyet != Object2.HuongGiaiQuyet) equalSoFar = false;
			}
			else
			{
				// either Object1.HuongGiaiQuyet or Object2.HuongGiaiQuyet is null -
				// if Object1.HuongGiaiQuyet is null Or Object2.HuongGiaiQuyet is null
				if ((Object1.HuongGiaiQuyet == null) ^ (Object2.HuongGiaiQuyet == null))
				{
					equalSoFar = false;
				}
			}
			return equalSoFar;
		}
		
		/// <summary>
		/// Ordering of entities is not supported.
		/// </summary>
		/// <returns></returns>
        public virtual int CompareTo(Object obj)
        {
          throw new NotImplementedException();
        }
		#endregion Comparison Methods
		
		#region IDisposable and IComponent Support

        /// <summary>
        /// The site and the Disposed subscribers are not serialized with the entity.
        /// </summary>
        [NonSerialized]
        private ISite _site = null;
        [NonSerialized]
        private EventHandler onDisposed;

        /// <summary>
        /// Gets or sets the site where the component is loaded. In this case the entity.
        /// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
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

		/// <summary>
		/// When an entity is disposed of, notify everyone so they can cleanup, etc...
		/// </summary>
		public event EventHandler Disposed 
		{
			add { onDisposed = (EventHandler) Delegate.Combine(onDisposed, value); }
			remove { onDisposed = (EventHandler) Delegate.Remove(onDisposed, value); }
		}

		/// <summary>
		/// Call when the entity is ready to be disposed of.
		/// </summary>
		public virtual void Dispose()
		{
			// The collection link is dropped first, so the entity no longer bubbles changes or
			// removes itself from the collection on CancelEdit.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Raises the Disposed event when disposing.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{		
			// Disposed is raised only on the disposing path; Dispose(false) does nothing.
			if (disposing)
				if (onDisposed != null)
				    onDisposed(this, EventArgs.Empty);
		}
		#endregion IDisposable and IComponent Support
		#region EntityId Property
		/// <summary>
		/// This property does not map to a column in the table,
		/// it is here to maintain PK info that we can pass around and use
		/// for comparisons and database queries.
		/// </summary>
		[XmlIgnore]
		public virtual ChiTietHoatDongSuaChuaKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key object is built from this entity and then cached. The
					// MaHoatDongSuaChua setter keeps it in step afterwards.
					_entityId = new ChiTietHoatDongSuaChuaKey(this);
				}
				return _entityId;
			}
			set
			{
				// Points the assigned key back at this entity. Assigning null clears the cache, so
				// the next read builds a new key.
				if (value != null) {
					value.Entity = this; }
				_entityId = value;
			}
		}
		#endregion
		#region EntityState Property
		/// <summary>
		/// This property does not map to a column in the table,
		/// it is here to maintain whether the entity has been
		/// modified or not.  This is used to determine whether to
		/// send updates back to the database.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			// Reads and writes go through to the data holder, so swapping holders swaps the state
			// too.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		#endregion EntityState Property
		
		#region EntityTrackingKey Property
		/// <summary>
		/// This is an EntityTrackingKey used to identify instances of the entity
		/// in collections and maps 
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get 
			{
        // Built once, in the form "ChiTietHoatDongSuaChua|" followed by the key. Example: key 42
        // gives "ChiTietHoatDongSuaChua|42". It is cached, so a later change to MaHoatDongSuaChua
        // does not rebuild it.
        if (entityTrackingKey == null)
          entityTrackingKey = new StringBuilder("ChiTietHoatDongSuaChua")
		 			.Append("|").Append( this.MaHoatDongSuaChua.ToString()).ToString();

        return entityTrackingKey;
			}
      set
      {
        // A null assignment is ignored and the current key is kept.
        if (value != null)
          entityTrackingKey = value;
      }
		}
		#endregion EntityTrackingKey Property
        
		#region ToString Method
        /// <summary>
		/// Format the object into a string, returning the values in a friendly way.
		/// </summary>
		/// <returns>A string with the values of the current instance.</returns>
		public override string ToString()
		{
            // Placeholder {5} puts the type name first. Each column then follows on its own line
            // after "- ", with {4} as the line break. Placeholder {6} adds an error line only when
            // Error is not empty. Null columns print as empty text. NgaySuaChua is turned into
            // text by its own ToString before formatting, so the invariant culture does not apply
            // to it.
            return String.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{5}{4}- MaHoatDongSuaChua: {0}{4}- MaCanBoQuanLy: {1}{4}- NgaySuaChua: {2}{4}- HuongGiaiQuyet: {3}{4}{6}",
				this.MaHoatDongSuaChua,
				(this.MaCanBoQuanLy == null ? String.Empty : this.MaCanBoQuanLy.ToString()),
				(this.NgaySuaChua == null ? String.Empty : this.NgaySuaChua.ToString()),
				(this.HuongGiaiQuyet == null ? String.Empty : this.HuongGiaiQuyet.ToString()),
				Environment.NewLine, this.GetType(),
				(this.Error.Length == 0 ? String.Empty : string.Format("- Error: {0}\n", this.Error)));
        }
		#endregion ToString Method
				
		#region Delegate/Event Definitions
		/// <summary>
		/// Delegate declaration for the CancelAddNew event.
		/// </summary>
		/// <param name="sender">The entity being canceled.</param>
		/// <param name="e">Provides data for the event.</param>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
        
		/// <summary>
		/// Occurs when the underlying data is changing. 
		/// </summary>
		public event ChiTietHoatDongSuaChuaEventHandler ColumnChanging
		{
			// Explicit accessors over a [NonSerialized] delegate field, so subscribers do not
			// travel with a serialized entity.
			add { onColumnChanging = (ChiTietHoatDongSuaChuaEventHandler) Delegate.Combine(onColumnChanging, value); }
			remove { onColumnChanging = (ChiTietHoatDongSuaChuaEventHandler) Delegate.Remove(onColumnChanging, value); }
		}

		/// <summary>
		/// Occurs after changes to the underlying data occur. 
		/// </summary>
		public event ChiTietHoatDongSuaChuaEventHandler ColumnChanged
		{
			add { onColumnChanged = (ChiTietHoatDongSuaChuaEventHandler) Delegate.Combine(onColumnChanged, value); }
			remove { onColumnChanged = (ChiTietHoatDongSuaChuaEventHandler) Delegate.Remove(onColumnChanged, value); }
		}

 		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
        /// <param name="column">The column that's been changed.</param>
		public virtual void OnColumnChanging(ChiTietHoatDongSuaChuaColumn column)
		{
			// Passes null as the value. Subscribers that need the old value must use the
			// two-argument overload.
			OnColumnChanging(column, null);
		}

 		/// <summary>
		/// Raises the ColumnChanged event. 
		/// </summary>
        /// <param name="column">The column that's been changed.</param>
		public virtual void OnColumnChanged(ChiTietHoatDongSuaChuaColumn column)
		{
			OnColumnChanged(column, null);
		}
 		
 		/// <summary>
		/// Raises the ColumnChanging event. 
		/// </summary>
        /// <param name="column">The column that's been changed.</param>
		/// <param name="value">The old value of the column.</param>
		public virtual void OnColumnChanging(ChiTietHoatDongSuaChuaColumn column, object value)
		{
            // This tracking check runs before the suppression test, so it also applies while
            // events are suppressed. It covers entities that are tracked, not in the Added state,
            // and EntityManager is not tracking changed entities.
            if ((this.IsEntityTracked && this.EntityState != EntityState.Added) && !EntityManager.TrackChangedEntities)
                EntityManager.StopTracking(entityTrackingKey);
			if(!SuppressEntityEvents)
			{
				// The delegate is copied into a local so an unsubscribe between the check and the
				// call cannot leave a null delegate to invoke.
				ChiTietHoatDongSuaChuaEventHandler handler = onColumnChanging;
				if(handler != null)
				{
					handler(this, new ChiTietHoatDongSuaChuaEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the ColumnChanged event. 
		/// </summary>
        /// <param name="column">The column that's been changed.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(ChiTietHoatDongSuaChuaColumn column, object value)
		{
			if(!this.SuppressEntityEvents)
			{
				ChiTietHoatDongSuaChuaEventHandler handler = onColumnChanged;
				if(handler != null)
				{
					handler(this, new ChiTietHoatDongSuaChuaEventArgs(column, value));
				}

				// Bubbles to the parent collection after local subscribers have run.
				// OnEntityChanged also stays silent while an edit transaction is open.
				this.OnEntityChanged();
			}
		}
		#endregion
	}	
}
