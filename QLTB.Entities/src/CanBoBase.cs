/*
 * Holds one CanBo row as an editable, change-tracked entity whose column values, EntityState and
 * related lists all live in one nested CanBoEntityData object. Because of that, edit backup,
 * original snapshot, restore and copy work by cloning or swapping that single object. Each column
 * setter raises ColumnChanging, writes the data, moves the state from Unchanged to Changed, then
 * raises ColumnChanged, which also notifies the owning collection, and finally PropertyChanged.
 * IEditableObject edits use backupData; AcceptChanges and CancelChanges use _originalData. Deep
 * copies pass an existingCopies dictionary along so that an object reached twice is copied only
 * once.
 */
using System; 
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Globalization;
using System.Threading;

using QLTB.Entities;
using QLTB.Entities.Validation;

namespace QLTB.Entities
{	
	/// <summary>
	///  This is Entity class which is mapped to the 'CanBo' table.
	///  This class should be inherited from by classes which will provide entity properties.
	///</summary>
	///<remarks>
	///  You can override properties and methods in your derived class, this allows you to regenerate
	///  this class at any time and not worry about overwriting custom code. 
	/// </remarks>
	[CLSCompliant(true)]
	[DataObject]	
	[Serializable]
	public abstract class CanBoBase : QLTB.Entities.EntityBase, QLTB.Entities.ICanBo, IEntityId<CanBoKey>, QLTB.Entities.IEntity, System.IComparable, ICloneable, ICloneableEx, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Current values, related lists and EntityState; every property reads and writes here, so
		/// replacing this object also replaces the entity's state.
		/// </summary>
		private CanBoEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges. CancelChanges restores from it, IsPropertyChanged and
		/// HasDataChanged compare against it, and GetOriginalEntity builds from it. It stays null
		/// until AcceptChanges first runs.
		/// </summary>
		private CanBoEntityData _originalData;
		/// <summary>
		/// Clone taken by BeginEdit and held only while inTxn is true. CancelEdit swaps it back in
		/// and EndEdit drops it.
		/// </summary>
		private CanBoEntityData backupData;
		/// <summary>
		/// Built lazily from "CanBo|" plus MaCanBo on first read and cached, so a later MaCanBo
		/// change does not alter an existing key.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// The owning list is not serialized. After deserialization it is null, so collection
		/// notification and the CancelEdit removal do nothing until ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private TList<CanBo> parentCollection;

		/// <summary>
		/// Subscriber lists are excluded from serialization; a deserialized entity starts with no
		/// handlers on any of these events.
		/// </summary>
		[NonSerialized] private CanBoEventHandler columnChangingHandlers;
		[NonSerialized] private CanBoEventHandler columnChangedHandlers;
		[NonSerialized] private CancelAddNewEventHandler cancelAddNewHandlers;
		[NonSerialized] private System.EventHandler disposedHandlers;

		/// <summary>
		/// Occurs when a column value is being changed in the data source.
		/// </summary>
		/// <seealso cref="QLTB.Entities.CanBo"/>
		/// <seealso cref="QLTB.Entities.CanBoEventArgs"/>
		public event QLTB.Entities.CanBoEventHandler ColumnChanging
		{
			// Lock-free subscribe: read the current delegate, build the combined one, and store it
			// only if the field still holds what was read. Example: thread A reads H1, thread B
			// stores H1+B, A's swap then finds H1+B instead of H1 and retries on top of it, so B's
			// handler is not lost.
			add
			{
				CanBoEventHandler handler = this.columnChangingHandlers;
				CanBoEventHandler newHandler;
				do 
				{
					newHandler = handler;
					CanBoEventHandler subHandler = (CanBoEventHandler)System.Delegate.Combine(newHandler, value);
					// CompareExchange returns the field's previous value; when that equals
					// newHandler, the swap took effect and the loop ends.
					handler = System.Threading.Interlocked.CompareExchange(ref this.columnChangingHandlers, subHandler, newHandler);
				} while (handler != newHandler);
			}
			// Same retry loop with Delegate.Remove. Removing a handler that is not subscribed
			// leaves the list as it was, and removing the last one leaves the field null.
			remove
			{
				CanBoEventHandler handler = this.columnChangingHandlers;
				CanBoEventHandler newHandler;
				do 
				{
					newHandler = handler;
					CanBoEventHandler subHandler = (CanBoEventHandler)System.Delegate.Remove(newHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref this.columnChangingHandlers, subHandler, newHandler);
				} while (handler != newHandler);
			}
		}

		/// <summary>
		/// Occurs when a column value is changed in the data source.
		/// </summary>
		/// <seealso cref="QLTB.Entities.CanBo"/>
		/// <seealso cref="QLTB.Entities.CanBoEventArgs"/>
		public event QLTB.Entities.CanBoEventHandler ColumnChanged
		{
			// Same lock-free pattern as ColumnChanging, applied to the ColumnChanged subscriber
			// list.
			add
			{
				CanBoEventHandler handler = this.columnChangedHandlers;
				CanBoEventHandler newHandler;
				do 
				{
					newHandler = handler;
					CanBoEventHandler subHandler = (CanBoEventHandler)System.Delegate.Combine(newHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref this.columnChangedHandlers, subHandler, newHandler);
				} while (handler != newHandler);
			}
			remove
			{
				CanBoEventHandler handler = this.columnChangedHandlers;
				CanBoEventHandler newHandler;
				do 
				{
					newHandler = handler;
					CanBoEventHandler subHandler = (CanBoEventHandler)System.Delegate.Remove(newHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref this.columnChangedHandlers, subHandler, newHandler);
				} while (handler != newHandler);
			}
		}

		/// <summary>
		/// Bool variable if in transaction state.
		/// </summary>
		private bool inTxn = false;
		#endregion
		
		#region Constructors

		/// <summary>
		///  Initializes a new instance of the <see cref="CanBoBase"/> class.
		/// </summary>
		public CanBoBase()
		{
			// A fresh data object starts with state Added, a null MaCanBo, empty TenTruyCap and
			// MatKhau, a null HoTen, NgayTao at DateTime.MinValue and MaQuyen 0.
			this.entityData = new CanBoEntityData();
			// A null backup means no IEditableObject edit is in progress.
			this.backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="CanBoBase"/> class.
		/// </summary>
		/// <remarks>
		/// Uses good faith that all <see cref="CanBo"/> values will eventually be provided.
		/// </remarks>
		public CanBoBase(string _maCanBo, string _tenTruyCap, string _matKhau, string _hoTen, System.DateTime _ngayTao, int _maQuyen) : this()
		{
			// Values go through the property setters, not the fields, so change events fire and
			// EntityId follows MaCanBo. The state stays Added because setters only promote
			// Unchanged.
			this.MaCanBo = _maCanBo;
			this.TenTruyCap = _tenTruyCap;
			this.MatKhau = _matKhau;
			this.HoTen = _hoTen;
			this.NgayTao = _ngayTao;
			this.MaQuyen = _maQuyen;
		}

		/// <summary>
		/// Creates a new <see cref="CanBo"/> instance.
		/// </summary>
		public static QLTB.Entities.CanBo CreateCanBo(string _maCanBo, string _tenTruyCap, string _matKhau, string _hoTen, System.DateTime _ngayTao, int _maQuyen)
		{
			// Builds the concrete CanBo through the same setters; the result keeps state Added.
			QLTB.Entities.CanBo newCanBo = new QLTB.Entities.CanBo();
			newCanBo.MaCanBo = _maCanBo;
			newCanBo.TenTruyCap = _tenTruyCap;
			newCanBo.MatKhau = _matKhau;
			newCanBo.HoTen = _hoTen;
			newCanBo.NgayTao = _ngayTao;
			newCanBo.MaQuyen = _maQuyen;
			return newCanBo;
		}
		#endregion Constructors 
		
		#region Properties 

		#region MaCanBo
		/// <summary>
		/// Gets or sets the MaCanBo property. 		
		///
		///	<para>Manages the Column 'MaCanBo' of type 'varchar(12)'.</para>
		/// </summary>
		/// <value>A string representing the MaCanBo within the database.</value>	
		[DataObjectField(true, false, false, 12)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String MaCanBo
		{
			get {return this.entityData.MaCanBo;}
			set
			{	
				// Equal values are ignored, using ordinal string comparison, so reassigning the
				// same value raises no events and does not mark the entity Changed.
				if (this.entityData.MaCanBo != value)
				{
					// ColumnChanging receives the old value before the write, and ColumnChanged
					// receives the new value after it.
					OnColumnChanging(CanBoColumn.MaCanBo, this.entityData.MaCanBo);
					this.entityData.MaCanBo = value;
					// MaCanBo is the key column, so the key object is kept in step. Reading
					// EntityId here creates it on first use.
					this.EntityId.MaCanBo = value;
					// Only Unchanged is promoted. An Added entity stays Added, and any other state
					// is kept as it is.
					if (EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(CanBoColumn.MaCanBo, this.entityData.MaCanBo);
					OnPropertyChanged("MaCanBo");
				}				
			}
		}
		#endregion

		/// <summary>
		///  Gets or sets the Original MaCanBo property
		/// </summary>
		[Browsable(false)]
		public virtual System.String OriginalMaCanBo
		{
			// Stored beside the current value and changed only through this setter or by cloning.
			// The MaCanBo setter never updates it.
			get {return this.entityData.OriginalMaCanBo;}
			set {this.entityData.OriginalMaCanBo = value;}
		}

		#region TenTruyCap
		/// <summary>
		/// Gets or sets the TenTruyCap property. 		
		///
		///	<para>Manages the Column 'TenTruyCap' of type 'nvarchar(100)'.</para>
		/// </summary>
		/// <value>A string representing the TenTruyCap within the database.</value>	
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String TenTruyCap
		{
			get {return this.entityData.TenTruyCap;}
			set
			{	
				if (this.entityData.TenTruyCap != value)
				{
					OnColumnChanging(CanBoColumn.TenTruyCap, this.entityData.TenTruyCap);
					this.entityData.TenTruyCap = value;
					if (EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(CanBoColumn.TenTruyCap, this.entityData.TenTruyCap);
					OnPropertyChanged("TenTruyCap");
				}				
			}
		}
		#endregion

		#region MatKhau
		/// <summary>
		/// Gets or sets the MatKhau property. 		
		///
		///	<para>Manages the Column 'MatKhau' of type 'nvarchar(100)'.</para>
		/// </summary>
		/// <value>A string representing the MatKhau within the database.</value>	
		[DataObjectField(false, false, false, 100)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String MatKhau
		{
			get {return this.entityData.MatKhau;}
			set
			{	
				if (this.entityData.MatKhau != value)
				{
					OnColumnChanging(CanBoColumn.MatKhau, this.entityData.MatKhau);
					this.entityData.MatKhau = value;
					if (EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(CanBoColumn.MatKhau, this.entityData.MatKhau);
					OnPropertyChanged("MatKhau");
				}				
			}
		}
		#endregion

		#region HoTen
		/// <summary>
		/// Gets or sets the HoTen property. 		
		///
		///	<para>Manages the Column 'HoTen' of type 'nvarchar(200)'.</para>
		///	<para>Allows Nulls</para>
		/// </summary>
		/// <value>A string representing the HoTen within the database.</value>	
		[Bindable(true)]
		[DataObjectField(false, false, true, 200)]
		[Description("")]
		public virtual System.String HoTen
		{
			get {return this.entityData.HoTen;}
			set
			{	
				// HoTen may be null; != handles null on either side, so changing between null and
				// text counts as a change.
				if (this.entityData.HoTen != value)
				{
					OnColumnChanging(CanBoColumn.HoTen, this.entityData.HoTen);
					this.entityData.HoTen = value;
					if (EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(CanBoColumn.HoTen, this.entityData.HoTen);
					OnPropertyChanged("HoTen");
				}				
			}
		}
		#endregion

		#region NgayTao
		/// <summary>
		/// Gets or sets the NgayTao property. 		
		///
		///	<para>Manages the Column 'NgayTao' of type 'datetime'.</para>
		/// </summary>
		/// <value>A DateTime representing the NgayTao within the database.</value>	
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.DateTime NgayTao
		{
			get {return this.entityData.NgayTao;}
			set
			{	
				// DateTime comparison is by ticks, so even a sub-second difference triggers the
				// events and the state change.
				if (this.entityData.NgayTao != value)
				{
					OnColumnChanging(CanBoColumn.NgayTao, this.entityData.NgayTao);
					this.entityData.NgayTao = value;
					if (EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(CanBoColumn.NgayTao, this.entityData.NgayTao);
					OnPropertyChanged("NgayTao");
				}				
			}
		}
		#endregion

		#region MaQuyen
		/// <summary>
		/// Gets or sets the MaQuyen property. 		
		///
		///	<para>Manages the Column 'MaQuyen' of type 'int'.</para>
		/// </summary>
		/// <value>A int representing the MaQuyen within the database.</value>	
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Description("")]
		public virtual System.Int32 MaQuyen
		{
			get {return this.entityData.MaQuyen;}
			set
			{	
				if (this.entityData.MaQuyen != value)
				{
					OnColumnChanging(CanBoColumn.MaQuyen, this.entityData.MaQuyen);
					this.entityData.MaQuyen = value;
					if (EntityState == EntityState.Unchanged)
						this.EntityState = EntityState.Changed;
					OnColumnChanged(CanBoColumn.MaQuyen, this.entityData.MaQuyen);
					OnPropertyChanged("MaQuyen");
				}				
			}
		}
		#endregion

		/// <summary>
		/// Gets the source MaQuyenSource associated with the MaQuyen column.
		/// </summary>
		[Browsable(false)][XmlIgnore]
		[Bindable(true)]
		public virtual QLTB.Entities.QuyenCanBo MaQuyenSource
		{
			// Plain storage. Setting it raises no events, does not change the state, and is not
			// kept in step with MaQuyen.
			get {return this.entityData.MaQuyenSource;}
			set {this.entityData.MaQuyenSource = value;}
		}

		/// <summary>
		/// Represents a child property for PhongHocCollection for the MaCanBo
		/// column via the MaCanBo column in the PhongHoc table.
		/// </summary>
		[Bindable(true)]
		public virtual QLTB.Entities.TList<PhongHoc> PhongHocCollection
		{
			// The getter never returns null because the data object creates an empty list on first
			// read. Assigning null just makes the next read create a new empty list.
			get { return entityData.PhongHocCollection; }
			set { entityData.PhongHocCollection = value; }
		}		

		/// <summary>
		/// Represents a child property for HoatDongSuaChuaCollection for the MaCanBo
		/// column via the MaCanBo column in the HoatDongSuaChua table.
		/// </summary>
		[Bindable(true)]
		public virtual QLTB.Entities.TList<HoatDongSuaChua> HoatDongSuaChuaCollection
		{
			get { return entityData.HoatDongSuaChuaCollection; }
			set { entityData.HoatDongSuaChuaCollection = value; }
		}		

		/// <summary>
		/// Represents a child property for ChiTietHoatDongSuaChuaCollection for the MaCanBo
		/// column via the MaCanBoQuanLy column in the ChiTietHoatDongSuaChua table.
		/// </summary>
		[Bindable(true)]
		public virtual QLTB.Entities.TList<ChiTietHoatDongSuaChua> ChiTietHoatDongSuaChuaCollection
		{
			// Unlike the other lists, this one is joined through the MaCanBoQuanLy column of the
			// child table.
			get { return entityData.ChiTietHoatDongSuaChuaCollection; }
			set { entityData.ChiTietHoatDongSuaChuaCollection = value; }
		}		

		/// <summary>
		/// Represents a child property for GiaiDapCollection for the MaCanBo
		/// column via the MaCanBo column in the GiaiDap table.
		/// </summary>
		[Bindable(true)]
		public virtual QLTB.Entities.TList<GiaiDap> GiaiDapCollection
		{
			get { return entityData.GiaiDapCollection; }
			set { entityData.GiaiDapCollection = value; }
		}		

		/// <summary>
		/// Represents a child property for LienHeCollection for the MaCanBo
		/// column via the MaCanBo column in the LienHe table.
		/// </summary>
		[Bindable(true)]
		public virtual QLTB.Entities.TList<LienHe> LienHeCollection
		{
			get { return entityData.LienHeCollection; }
			set { entityData.LienHeCollection = value; }
		}		
		
		#endregion
	
		#region Methods

		#region AddValidationRules
		/// <summary>
		/// Adds validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{
			// MaCanBo, TenTruyCap and MatKhau must be non-null and at most 12, 100 and 100
			// characters, matching the column sizes in DataObjectField. HoTen may be null but is
			// capped at 200. NgayTao and MaQuyen are value types and get no rules. Example: a
			// 13-character MaCanBo breaks the 12-character rule.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaCanBo", "Ma Can Bo"));
			ValidationRules.AddRule(CommonRules.StringMaxLength,  new Entities.Validation.CommonRules.MaxLengthRuleArgs("MaCanBo", "Ma Can Bo", 12));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("TenTruyCap", "Ten Truy Cap"));
			ValidationRules.AddRule(CommonRules.StringMaxLength,  new Entities.Validation.CommonRules.MaxLengthRuleArgs("TenTruyCap", "Ten Truy Cap", 100));
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MatKhau", "Mat Khau"));
			ValidationRules.AddRule(CommonRules.StringMaxLength,  new Entities.Validation.CommonRules.MaxLengthRuleArgs("MatKhau", "Mat Khau", 100));
			ValidationRules.AddRule(CommonRules.StringMaxLength,  new Entities.Validation.CommonRules.MaxLengthRuleArgs("HoTen", "Ho Ten", 200));
		}
		#endregion
		
		#region TableName
		/// <summary>
		/// Gets the name of the table this entity represents.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "CanBo"; }
		}
		#endregion
		
		#region TableColumns
		/// <summary>
		/// Gets all the columns for this table.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			// A new array is returned on each call, so a caller can change it without affecting
			// others. Its order matches the CreateCanBo parameters.
			get {return new string[]{"MaCanBo", "TenTruyCap", "MatKhau", "HoTen", "NgayTao", "MaQuyen"};}
		}
		#endregion		

		#region Transaction methods and Events
			
		/// <summary>
		/// Raised when CancelAddNew is called for the current collection. 
		/// </summary>
		public event CancelAddNewEventHandler CancelAddNew
		{
			// Same lock-free subscribe and unsubscribe loop as the column events.
			add
			{
				CancelAddNewEventHandler handler = this.cancelAddNewHandlers;
				CancelAddNewEventHandler newHandler;
				do
				{
					newHandler = handler;
					CancelAddNewEventHandler subHandler = (CancelAddNewEventHandler)System.Delegate.Combine(newHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref this.cancelAddNewHandlers, subHandler, newHandler);
				}
				while (handler != newHandler);
			}
			remove
			{
				CancelAddNewEventHandler handler = this.cancelAddNewHandlers;
				CancelAddNewEventHandler newHandler;
				do
				{
					newHandler = handler;
					CancelAddNewEventHandler subHandler = (CancelAddNewEventHandler)System.Delegate.Remove(newHandler, value);
					handler = System.Threading.Interlocked.CompareExchange(ref this.cancelAddNewHandlers, subHandler, newHandler);
				}
				while (handler != newHandler);
			}
		}

		/// <summary>
		/// Delegate for the CancelAddNew event handler.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raise the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			// Nothing is raised while SuppressEntityEvents is set. The handler is copied to a
			// local so a concurrent unsubscribe between the null check and the call cannot leave a
			// null delegate.
			if(!SuppressEntityEvents)
			{
				// Raise the CancelAddNew event
				CancelAddNewEventHandler handler = cancelAddNewHandlers;
				if(handler != null)
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit() 
		{
			// Only the first BeginEdit takes a backup. Repeated calls during one edit keep the
			// original backup, so CancelEdit returns to the state before the first call.
			if (!this.inTxn) 
			{
				// Clone() on the data copies any related lists that already exist, so CancelEdit
				// restores those lists as well as the columns.
				this.backupData = this.entityData.Clone() as CanBoEntityData;
				this.inTxn = true;
			}
		}

		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void IEditableObject.CancelEdit() 
		{
			if (this.inTxn) 
			{
				// The whole data object is swapped back, including EntityState. No column events
				// are raised for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// When the item is a pending new binding item, cancelling also removes it from the
				// owning list, undoing the add.
				if(bindingIsNew)
				{
					// rollback pending Add
					if(parentCollection != null)
					{
						parentCollection.Remove(this as QLTB.Entities.CanBo);
					}
				}
			}
		}

		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underling object.
		/// </summary>
		void IEditableObject.EndEdit() 
		{
			if (this.inTxn) 
			{
				this.backupData = null;
				
				// IsDirty decides whether the edit changes the state at all; an edit that changed
				// nothing leaves the state as it was.
				if(IsDirty)
				{
					// End Edit on New Item
					if(bindingIsNew)
					{
						// A new binding item with changes becomes Added and leaves new-item mode.
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if(EntityState == EntityState.Unchanged) EntityState = EntityState.Changed;
					}
				}
						
				// Cleared even when nothing changed, so an unedited new item is no longer pending
				// and a later CancelEdit will not remove it.
				bindingIsNew = false;
				this.inTxn = false;
			}
		}
		
		#endregion
		
		#region ParentCollection
		
		/// <summary>
		/// Gets or sets the parent collection containing CanBo instances.
		/// </summary>
		/// <value>The parent collection containing CanBo instances.</value>
		/// <remarks>After setting the value of this property, the other properties can be used.</remarks>
		[Browsable(false)][XmlIgnore]
		public override object ParentCollection
		{
			get {return this.parentCollection;}
			// The as-cast turns any value that is not a TList<CanBo> into null, which detaches the
			// entity.
			set{ this.parentCollection = value as QLTB.Entities.TList<CanBo>;}
		}
		
		/// <summary>
		/// Notifies the collection that this entity's data has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// Nothing is sent while inTxn is true. Changes made inside an IEditableObject edit
			// therefore do not reach the collection through this path, and EndEdit does not send
			// them afterwards.
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				parentCollection.EntityChanged(this as QLTB.Entities.CanBo);
			}
		}
		#endregion	

		#region Copy Methods 

		/// <summary>
		/// Create a deep copy of the object using an in-memory copy.
		/// This method ignores the EntityTrackingKey property when making the copy.
		/// </summary>
		protected virtual QLTB.Entities.CanBo Copy(System.Collections.IDictionary existingCopies)
		{
			// A null dictionary starts a new copy graph, which is how Copy() and Clone() begin.
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			QLTB.Entities.CanBo copy = new QLTB.Entities.CanBo();
			// Registering this entity before copying its related objects lets any later path back
			// to it reuse the copy instead of recursing. Hashtable.Add throws if this entity is
			// already a key, so callers check the dictionary first, as the MaQuyenSource branch
			// below does.
			existingCopies.Add(this, copy);
			// Suppression keeps the assignments below from raising column events or notifying any
			// collection.
			copy.SuppressEntityEvents = true;

			copy.MaCanBo = this.MaCanBo;
			copy.OriginalMaCanBo = this.OriginalMaCanBo;
			copy.TenTruyCap = this.TenTruyCap;
			copy.MatKhau = this.MatKhau;
			copy.HoTen = this.HoTen;
			copy.NgayTao = this.NgayTao;
			copy.MaQuyen = this.MaQuyen;
			// A MaQuyenSource already copied in this graph is reused; otherwise it is copied with
			// the same dictionary.
			if(this.MaQuyenSource != null && existingCopies.Contains(this.MaQuyenSource))
				copy.MaQuyenSource = existingCopies[this.MaQuyenSource] as QLTB.Entities.QuyenCanBo;
			else
				copy.MaQuyenSource = MakeCopyOf(this.MaQuyenSource, existingCopies) as QLTB.Entities.QuyenCanBo;
			// The list getters never return null, so every copy gets its own list, empty ones
			// included. MakeCopyOf throws NotSupportedException for a value that is neither
			// ICloneableEx nor ICloneable.
			copy.PhongHocCollection = (TList<PhongHoc>) MakeCopyOf(this.PhongHocCollection, existingCopies);
			copy.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>) MakeCopyOf(this.HoatDongSuaChuaCollection, existingCopies);
			copy.ChiTietHoatDongSuaChuaCollection = (TList<ChiTietHoatDongSuaChua>) MakeCopyOf(this.ChiTietHoatDongSuaChuaCollection, existingCopies);
			copy.GiaiDapCollection = (TList<GiaiDap>) MakeCopyOf(this.GiaiDapCollection, existingCopies);
			copy.LienHeCollection = (TList<LienHe>) MakeCopyOf(this.LienHeCollection, existingCopies);
			// A new CanBo starts Added and the setters never change Added, so the state is copied
			// last to match the source exactly.
			copy.EntityState = this.EntityState;
			// The copy gets no parent collection, no backup, no original snapshot and no explicit
			// tracking key; its key is rebuilt from MaCanBo on first read.
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Create a deep copy of the object using an in-memory copy.
		/// This method ignores the EntityTrackingKey property when making the copy.
		/// </summary>
		public virtual QLTB.Entities.CanBo Copy()
		{
			return this.Copy(null);
		}

		/// <summary>
		/// Implementation of the ICloneable interface which allows
		/// users of this dbObject to make clones without knowing the type.
		/// </summary>
		/// <value>A deep copy of this DataSource class.</value>
		public object Clone()
		{
			// Same as Copy(): starts a new copy graph.
			return this.Copy(null);
		}

		/// <summary>
		/// Implementation of the ICloneableEx interface which allows
		/// users of this data object to make clones without knowing the type.
		/// </summary>
		/// <param name="existingCopies">A Hashtable list obejcts that have already been copied.</param>		
		/// <value>A deep copy of this DataSource class.</value>
		public object Clone(IDictionary existingCopies)
		{
			// Entry point used by MakeCopyOf when another object's copy reaches this entity, so
			// the shared dictionary is passed on.
			return this.Copy(existingCopies);
		}				

		/// <summary>
		/// Static method to copy any value.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x)
		{
			// Null passes through as null, and any ICloneable is copied with its own Clone. This
			// overload has no dictionary, so shared references below the object may be copied more
			// than once.
			if( x == null)
				return null;
			else if (x is System.ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else 
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Static method to copy any value.
		/// </summary>
		/// <param name="x">The object to copy.</param>
		/// <param name="existingCopies">A list of objects that have already been copied.</param>
		/// <returns>A copy of the object.</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			// ICloneableEx is preferred so the dictionary travels on. A plain ICloneable falls
			// back to Clone(), which cannot see the dictionary.
			if( x == null)
				return null;
			else if (x is ICloneableEx)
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
		/// Return a copy of the current object. 
		/// </summary>
		public virtual QLTB.Entities.CanBo DeepCopy()
		{
				return EntityHelper.Clone<QLTB.Entities.CanBo>(this as QLTB.Entities.CanBo);
		}
		

		#endregion

		#region Changes methods

		/// <summary>
		/// Cancel all Changes.
		/// </summary>
		public override void CancelChanges()
		{
			//lets cancel edit
			((IEditableObject)this).CancelEdit();
			// CancelEdit runs first so any open edit ends and inTxn is cleared. Its restored data
			// is then replaced by a clone of the snapshot. Without a snapshot, the data resets to
			// fresh defaults with state Added. No change events are raised.
			this.entityData = null;
			
			//lets clone the original data
			if(this._originalData != null)
			{
				// The snapshot is cloned, not shared, so later edits cannot alter it and
				// CancelChanges can run again.
				this.entityData = _originalData.Clone() as CanBoEntityData;
			}
			else
			{
				this.entityData = new CanBoEntityData();				
			}

		}

		/// <summary>
		/// Accepts all Changes.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so it holds whatever that call leaves in
			// entityData, including EntityState.
			base.AcceptChanges();			
			this._originalData = null;
			// A clone rather than a reference, so later edits to entityData leave the snapshot
			// unchanged.
			this._originalData = entityData.Clone() as CanBoEntityData;
		}

		/// <summary>
		/// Determines if the property value changed from its original value.
		/// </summary>
		/// <returns>Returns true if the property value changed from its original value.</returns>
		public bool IsPropertyChanged(CanBoColumn column)
		{
			// Compares one column with the AcceptChanges snapshot. Without a snapshot, and for
			// unknown column values, it returns false.
			if (_originalData == null) return false;
			switch(column)
			{
				case CanBoColumn.MaCanBo:
					return this.entityData.MaCanBo != _originalData.MaCanBo;
				case CanBoColumn.TenTruyCap:
					return this.entityData.TenTruyCap != _originalData.TenTruyCap;
				case CanBoColumn.MatKhau:
					return this.entityData.MatKhau != _originalData.MatKhau;
				case CanBoColumn.HoTen:
					return this.entityData.HoTen != _originalData.HoTen;
				case CanBoColumn.NgayTao:
					return this.entityData.NgayTao != _originalData.NgayTao;
				case CanBoColumn.MaQuyen:
					return this.entityData.MaQuyen != _originalData.MaQuyen;
				default:
					return false;
			}
		} 

		/// <summary>
		/// Determines if this object has changed from its original state.
		/// </summary>
		/// <returns>Returns true if the property value changed from its original value.</returns>
		public bool HasDataChanged()
		{
			// The chain of ORs stops comparing after the first difference. OriginalMaCanBo,
			// MaQuyenSource and the related lists are not compared.
			bool retVal = false;
			if (_originalData == null) return retVal;
			retVal = retVal || this.entityData.MaCanBo != _originalData.MaCanBo;
			retVal = retVal || this.entityData.TenTruyCap != _originalData.TenTruyCap;
			retVal = retVal || this.entityData.MatKhau != _originalData.MatKhau;
			retVal = retVal || this.entityData.HoTen != _originalData.HoTen;
			retVal = retVal || this.entityData.NgayTao != _originalData.NgayTao;
			retVal = retVal || this.entityData.MaQuyen != _originalData.MaQuyen;
			return retVal;
		}

		/// <summary>
		/// Return a copy of the original CanBo
		/// </summary>
		public QLTB.Entities.CanBo GetOriginalEntity()
		{
			// With a snapshot, a new entity is built from the six scalar values only, so it has no
			// related data and state Added. Without one, a deep copy of the current entity is
			// returned.
			if(this._originalData != null)
				return QLTB.Entities.CanBo.CreateCanBo(_originalData.MaCanBo, _originalData.TenTruyCap, _originalData.MatKhau, _originalData.HoTen, _originalData.NgayTao, _originalData.MaQuyen);
			else
				return (CanBo)this.Clone();
		}
		#endregion

		#region Comparison methods 
		
		/// <summary>
		/// Compares one CanBo To another CanBo.
		/// </summary>
		/// <param name="Object1">CanBo to Compare.</param>
		/// <returns>Returns True if objects have the same value.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and any non-CanBoBase are unequal. Otherwise two distinct instances with the
			// same six column values are Equal.
			if (Object1 == null || Object1 == System.DBNull.Value ||
				!(Object1 is QLTB.Entities.CanBoBase))
				return false;
			else
				return ValueEquals(this, (QLTB.Entities.CanBoBase)Object1);
		}

		/// <summary>
		/// Returns a hash code built from the column values of this CanBo.
		/// </summary>
		/// <returns>A hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// XOR of the same six columns ValueEquals compares, with a null MaCanBo or HoTen hashed
			// as the empty string, so equal entities hash alike. The hash follows mutable values, so an
			// entity must not change columns while it is a key in a hash-based collection.
			return ((this.MaCanBo == null) ? string.Empty : this.MaCanBo).GetHashCode() ^ 
					this.TenTruyCap.GetHashCode() ^ 
					this.MatKhau.GetHashCode() ^ 
					((this.HoTen == null) ? string.Empty : this.HoTen.ToString()).GetHashCode() ^ 
					this.NgayTao.GetHashCode() ^ 
					this.MaQuyen.GetHashCode();
		}

		/// <summary>
		/// Compares one CanBo to another CanBo.
		/// </summary>
		/// <param name="toObject">CanBo to Compare.</param>
		/// <returns>Returns True if objects have the same value.</returns>
		public virtual bool Equals(QLTB.Entities.CanBoBase toObject)
		{
			if (toObject == null) return false;
			else
				return CanBoBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// Compare the two values of the objects and returns true if they have the same value.
		/// </summary>
		/// <param name="Object1">CanBo Original.</param>
		/// <param name="Object2">CanBo to Compare.</param>
		/// <returns>Returns True if objects have the same value.</returns>
		public static bool ValueEquals(QLTB.Entities.CanBoBase Object1, QLTB.Entities.CanBoBase Object2)
		{
			// Both null gives true, exactly one null gives false, otherwise all six columns must
			// match. Strings compare ordinally, so "ab" and "AB" differ.
			bool retVal = true;		
			if (!(Object1 == null && Object2 == null))
			{
				// XOR is true when exactly one side is null.
				if (!(Object1 == null ^ Object2 == null))
				{
					retVal = true;

					if(Object1.MaCanBo != Object2.MaCanBo) retVal = false;
					if(Object1.TenTruyCap != Object2.TenTruyCap) retVal = false;
					if(Object1.MatKhau != Object2.MatKhau) retVal = false;

					if(Object1.HoTen != null && Object2.HoTen != null)
					{
						if(Object1.HoTen != Object2.HoTen) retVal = false;
					}
					else if(Object1.HoTen == null ^ Object2.HoTen == null)
					{
						retVal = false;
					}
					
					if(Object1.NgayTao != Object2.NgayTao) retVal = false;
					if(Object1.MaQuyen != Object2.MaQuyen) retVal = false;
					return retVal;
				}
				else
					return false;
			}
			else
				return true;

		}
		
		#endregion Comparison methods 

		#region ToString Method
        public override String ToString()
        {
			// {7} is the runtime type name, {6} the newline between fields, and {8} an error line
			// that appears only when Error is non-empty. InvariantCulture keeps NgayTao formatting
			// independent of the thread culture.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"{7}{6}- MaCanBo: {0}{6}- TenTruyCap: {1}{6}- MatKhau: {2}{6}- HoTen: {3}{6}- NgayTao: {4}{6}- MaQuyen: {5}{6}{8}",
				this.MaCanBo,
				this.TenTruyCap,
				this.MatKhau,
				(this.HoTen == null) ? string.Empty : this.HoTen.ToString(),
				this.NgayTao,
				this.MaQuyen,
				System.Environment.NewLine, 
				this.GetType(),
				this.Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", this.Error));
        }
		#endregion	


		#endregion Methods
		
		#region Events handlers

		#region CompareTo

		/// <summary>
		///	CompareTo
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion CompareTo

		#region IComponent Members
		/// <summary>
		/// Only stored for IComponent; nothing here reads it.
		/// </summary>
		private System.ComponentModel.ISite _site = null;
		/// <summary>
		/// Represents the System.ComponentModel.ISite associated with the System.ComponentModel.IComponent.
		/// </summary> 
		/// <seealso cref="System.ComponentModel.IComponent"/>
		/// <seealso cref="System.ComponentModel.ISite"/>
		[SoapIgnore, XmlIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site 
		{
			get
			{
				return this._site;
			}
			set
			{
				this._site = value;
			}
		}
	
		/// <summary>
		/// Adds an event handler to listen to the Site.Disposed event on the System.ComponentModel.IComponent.
		/// </summary>
		/// <seealso cref="System.ComponentModel.ISite"/>
		public event EventHandler Disposed
		{
			// Same lock-free subscribe and unsubscribe loop as the other events.
			add
			{
				EventHandler handler = disposedHandlers;
				EventHandler newHandler;
				do
				{
					newHandler = handler;
					var subHandler = (EventHandler)Delegate.Combine(newHandler, value);
					handler = Interlocked.CompareExchange(ref disposedHandlers, subHandler, newHandler);
				}
				while (handler != newHandler);
			}
			remove
			{
				EventHandler handler = disposedHandlers;
				EventHandler newHandler;
				do
				{
					newHandler = handler;
					var subHandler = (EventHandler)Delegate.Remove(newHandler, value);
					handler = Interlocked.CompareExchange(ref disposedHandlers, subHandler, newHandler);
				}
				while (handler != newHandler);
			}
		}
		/// <summary>
		///	Dispose
		/// </summary>
		public virtual void Dispose()
		{
			// Detaching first means later column changes no longer notify the old list, and
			// Disposed handlers see an entity with no owner.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		///	Dispose
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the disposing path; Dispose(false) does nothing.
			if(disposing)
			{
				EventHandler handler = this.disposedHandlers;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		#endregion

		#region Composite Properties
		private CanBoKey _entityId;
		
		/// <summary>
		/// Gets or sets a CanBo object's primary Key.<seealso cref="CanBoKey"/>
		/// </summary>
		/// <value>The EntityId for this entity.</value>
		[XmlIgnore]
		public virtual CanBoKey EntityId
		{
			get
			{
				// Created on first read from this entity. The MaCanBo setter reads it, so the
				// first MaCanBo assignment creates the key.
				if (_entityId == null)
				{
					_entityId = new CanBoKey(this);
				}

				return _entityId;
			}
			set
			{
				// An assigned key is pointed back at this entity. Assigning null clears it, and
				// the next read creates a fresh key.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
		#region IEntity Members
		
		/// <summary>
		/// Gets or sets the Data Storage type for this Entity.
		/// </summary>
		/// <value>The current state of the DbObject.</value>
		[Browsable(false)][XmlIgnore]
		public override EntityState EntityState
		{
			// The state lives in entityData, so CancelEdit and CancelChanges restore it together
			// with the values.
			get {return entityData.EntityState;}
			set {entityData.EntityState = value;}

		}
		
		/// <summary>
		/// Gets or sets the key used for Change Tracking.
		/// </summary>
		/// <value>The key used for Change Tracking.</value>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{ 
				// Cached after the first read. Assigning null is ignored and keeps the existing
				// key.
				if (null == entityTrackingKey)
					entityTrackingKey = new StringBuilder("CanBo").Append("|").Append( this.MaCanBo.ToString()).ToString();
				return entityTrackingKey; 
			}
			set { if(null != value)	entityTrackingKey = value; }
		}
		
		#endregion

		#region Raise Events Methods
		
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="CanBoColumn"/> values.</param>
		public virtual void OnColumnChanging(CanBoColumn column)
		{
			// These overloads pass null as the column value in the event arguments.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="CanBoColumn"/> values.</param>
		public virtual void OnColumnChanged(CanBoColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		/// <param name="column">One of the <see cref="CanBoColumn"/> values.</param>
		/// <param name="value">The old value of the column.</param>
		public virtual void OnColumnChanging(CanBoColumn column, object value)
		{
			// When the entity is tracked, not Added, and EntityManager is not tracking changed
			// entities, its first change removes it from tracking under entityTrackingKey. This
			// runs even when events are suppressed.
			if (this.IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			// Handlers should not fire while entity events are suppressed
			if (!this.SuppressEntityEvents)
			{
				// Make sure that the event is non-null.
				CanBoEventHandler handler = this.columnChangingHandlers;
				
				if (handler != null)
				{
					handler(this, new CanBoEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		/// <param name="column">One of the <see cref="CanBoColumn"/> values.</param>
		/// <param name="value">The new value of the column.</param>
		public virtual void OnColumnChanged(CanBoColumn column, object value)
		{
			// Handlers should not fire while entity events are suppressed
			if (!this.SuppressEntityEvents)
			{
				// Collection notification sits inside the suppression check, so suppressed
				// changes, such as those during Copy, also skip the owning list.
				CanBoEventHandler handler = this.columnChangedHandlers;
			
				if (handler != null)
				{
					handler(this, new CanBoEventArgs(column, value));
				}
			
				// let the collection know that our state changed
				this.OnEntityChanged();
			}
		}

		#endregion

		#region CanBoEntityData class
		/// <summary>
		/// This class represents the internal data of the CanBo Class.
		///
		/// <para>This class supports the BLL infrastructure and is not intended to be used directly from your code.</para>
		///</summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class CanBoEntityData : ICloneable, ICloneableEx
		{
			#region Variable Declarations

			/// <summary>
			/// New data objects start Added. That includes the fresh object CancelChanges creates
			/// when no snapshot exists; clones overwrite this value.
			/// </summary>
			[SuppressMessage("Microsoft.Performance", "CA1823")]
			private EntityState currentEntityState = EntityState.Added;
			/// <summary>
			/// Plain public fields with no events, so writes here bypass change tracking; the outer
			/// properties add the tracking.
			/// </summary>
			public System.String MaCanBo;
			public System.String OriginalMaCanBo;
			public System.String TenTruyCap = string.Empty;
			public System.String MatKhau = string.Empty;
			/// <summary>
			/// HoTen defaults to null because its column allows nulls, while the non-null columns
			/// TenTruyCap and MatKhau start as empty strings.
			/// </summary>
			public System.String HoTen = null;
			public System.DateTime NgayTao = DateTime.MinValue;
			public System.Int32 MaQuyen = (int)0;
			private QuyenCanBo _maQuyenSource = null;

			/// <summary>
			/// Lists stay null until first read through their getters or until they are assigned.
			/// </summary>
			private TList<PhongHoc> _phongHocMaCanBo;
			private TList<HoatDongSuaChua> _hoatDongSuaChuaMaCanBo;
			private TList<ChiTietHoatDongSuaChua> _chiTietHoatDongSuaChuaMaCanBoQuanLy;
			private TList<GiaiDap> _giaiDapMaCanBo;
			private TList<LienHe> _lienHeMaCanBo;
			#endregion


			#region MaQuyenSource
			/// <summary>
			/// Gets the MaQuyenSource associated with the MaQuyen column.
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual QuyenCanBo MaQuyenSource
			{
				get {return _maQuyenSource;}
				set {_maQuyenSource = value;}
			}
			#endregion

			#region PhongHocCollection
			/// <summary>
			/// Gets or sets the PhongHocCollection property.
			///
			///<para>		
			///	One to many relationship (virtual property) with PhongHoc, joined on 
			///	<c>CanBo.MaCanBo = PhongHoc.MaCanBo</c>
			///</para>
			/// </summary>
			/// <value>The <see cref="QLTB.Entities.TList&lt;PhongHoc&gt;"/> description.</value>
			public TList<PhongHoc> PhongHocCollection
			{
				get
				{
					// Created on first read, so the getter never returns null.
					if(_phongHocMaCanBo == null)
					{
						_phongHocMaCanBo = new TList<PhongHoc>();
					}
					
					return _phongHocMaCanBo;
				}
				set {_phongHocMaCanBo = value;}
			}
			#endregion

			#region HoatDongSuaChuaCollection
			/// <summary>
			/// Gets or sets the HoatDongSuaChuaCollection property.
			///
			///<para>		
			///	One to many relationship (virtual property) with HoatDongSuaChua, joined on 
			///	<c>CanBo.MaCanBo = HoatDongSuaChua.MaCanBo</c>
			///</para>
			/// </summary>
			/// <value>The <see cref="QLTB.Entities.TList&lt;HoatDongSuaChua&gt;"/> description.</value>
			public TList<HoatDongSuaChua> HoatDongSuaChuaCollection
			{
				get
				{
					if(_hoatDongSuaChuaMaCanBo == null)
					{
						_hoatDongSuaChuaMaCanBo = new TList<HoatDongSuaChua>();
					}
					
					return _hoatDongSuaChuaMaCanBo;
				}
				set {_hoatDongSuaChuaMaCanBo = value;}
			}
			#endregion

			#region ChiTietHoatDongSuaChuaCollection
			/// <summary>
			/// Gets or sets the ChiTietHoatDongSuaChuaCollection property.
			///
			///<para>		
			///	One to many relationship (virtual property) with ChiTietHoatDongSuaChua, joined on 
			///	<c>CanBo.MaCanBo = ChiTietHoatDongSuaChua.MaCanBoQuanLy</c>
			///</para>
			/// </summary>
			/// <value>The <see cref="QLTB.Entities.TList&lt;ChiTietHoatDongSuaChua&gt;"/> description.</value>
			public TList<ChiTietHoatDongSuaChua> ChiTietHoatDongSuaChuaCollection
			{
				get
				{
					if(_chiTietHoatDongSuaChuaMaCanBoQuanLy == null)
					{
						_chiTietHoatDongSuaChuaMaCanBoQuanLy = new TList<ChiTietHoatDongSuaChua>();
					}
					
					return _chiTietHoatDongSuaChuaMaCanBoQuanLy;
				}
				set {_chiTietHoatDongSuaChuaMaCanBoQuanLy = value;}
			}
			#endregion

			#region GiaiDapCollection
			/// <summary>
			/// Gets or sets the GiaiDapCollection property.
			///
			///<para>		
			///	One to many relationship (virtual property) with GiaiDap, joined on 
			///	<c>CanBo.MaCanBo = GiaiDap.MaCanBo</c>
			///</para>
			/// </summary>
			/// <value>The <see cref="QLTB.Entities.TList&lt;GiaiDap&gt;"/> description.</value>
			public TList<GiaiDap> GiaiDapCollection
			{
				get
				{
					if(_giaiDapMaCanBo == null)
					{
						_giaiDapMaCanBo = new TList<GiaiDap>();
					}
					
					return _giaiDapMaCanBo;
				}
				set {_giaiDapMaCanBo = value;}
			}
			#endregion

			#region LienHeCollection
			/// <summary>
			/// Gets or sets the LienHeCollection property.
			///
			///<para>		
			///	One to many relationship (virtual property) with LienHe, joined on 
			///	<c>CanBo.MaCanBo = LienHe.MaCanBo</c>
			///</para>
			/// </summary>
			/// <value>The <see cref="QLTB.Entities.TList&lt;LienHe&gt;"/> description.</value>
			public TList<LienHe> LienHeCollection
			{
				get
				{
					if(_lienHeMaCanBo == null)
					{
						_lienHeMaCanBo = new TList<LienHe>();
					}
					
					return _lienHeMaCanBo;
				}
				set {_lienHeMaCanBo = value;}
			}
			#endregion
			
			#region ICloneable Members
			/// <summary>
			/// Convenience method to copy all values to a new instance
			/// </summary>
			/// <returns></returns>
			public object Clone()
			{
				// Strings are immutable and copied by reference. Related objects are copied only
				// when their backing field is set, so a list never read stays null in the clone
				// and is created lazily there too. No dictionary is used, so shared references are
				// copied separately.
				var retVal = new CanBoEntityData();

				retVal.MaCanBo = this.MaCanBo;
				retVal.OriginalMaCanBo = this.OriginalMaCanBo;
				retVal.TenTruyCap = this.TenTruyCap;
				retVal.MatKhau = this.MatKhau;
				retVal.HoTen = this.HoTen;
				retVal.NgayTao = this.NgayTao;
				retVal.MaQuyen = this.MaQuyen;
				if(this.MaQuyenSource != null)
					retVal.MaQuyenSource = CanBoBase.MakeCopyOf(MaQuyenSource) as QLTB.Entities.QuyenCanBo;
				if(_phongHocMaCanBo != null)
					retVal.PhongHocCollection = (TList<PhongHoc>) CanBoBase.MakeCopyOf(this.PhongHocCollection);
				if(_hoatDongSuaChuaMaCanBo != null)
					retVal.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>) CanBoBase.MakeCopyOf(this.HoatDongSuaChuaCollection);
				if(_chiTietHoatDongSuaChuaMaCanBoQuanLy != null)
					retVal.ChiTietHoatDongSuaChuaCollection = (TList<ChiTietHoatDongSuaChua>) CanBoBase.MakeCopyOf(this.ChiTietHoatDongSuaChuaCollection);
				if(_giaiDapMaCanBo != null)
					retVal.GiaiDapCollection = (TList<GiaiDap>) CanBoBase.MakeCopyOf(this.GiaiDapCollection);
				if(_lienHeMaCanBo != null)
					retVal.LienHeCollection = (TList<LienHe>) CanBoBase.MakeCopyOf(this.LienHeCollection);
				// The state is copied so a restored backup or snapshot carries the exact state it
				// was taken with.
				retVal.EntityState = this.EntityState;
				return retVal;
			}
			#endregion

			#region ICloneableEx Members
			
			/// <summary>
			/// Convenience method to copy all values to a new instance
			/// </summary>
			/// <param name="existingCopies">Keeps track of existing created instances.</param>
			/// <returns>The clone instance with all copied values.</returns>
			public object Clone(IDictionary existingCopies)
			{
				// Unlike Clone(), this reads through the getters, so every list is created, empty
				// if needed, in both the source and the copy. The data object does not register
				// itself in the dictionary; the entity copy registers the entity.
				if(existingCopies == null)
					existingCopies = new Hashtable();

				CanBoEntityData retVal = new CanBoEntityData();
				retVal.MaCanBo = this.MaCanBo;
				retVal.OriginalMaCanBo = this.OriginalMaCanBo;
				retVal.TenTruyCap = this.TenTruyCap;
				retVal.MatKhau = this.MatKhau;
				retVal.HoTen = this.HoTen;
				retVal.NgayTao = this.NgayTao;
				retVal.MaQuyen = this.MaQuyen;
				// Reuses a MaQuyenSource already copied in this graph; otherwise it is copied with
				// the shared dictionary.
				if(this.MaQuyenSource != null && existingCopies.Contains(this.MaQuyenSource))
					retVal.MaQuyenSource = existingCopies[this.MaQuyenSource] as QLTB.Entities.QuyenCanBo;
				else
					retVal.MaQuyenSource = CanBoBase.MakeCopyOf(MaQuyenSource, existingCopies) as QLTB.Entities.QuyenCanBo;
				retVal.PhongHocCollection = (TList<PhongHoc>) CanBoBase.MakeCopyOf(this.PhongHocCollection, existingCopies);
				retVal.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>) CanBoBase.MakeCopyOf(this.HoatDongSuaChuaCollection, existingCopies);
				retVal.ChiTietHoatDongSuaChuaCollection = (TList<ChiTietHoatDongSuaChua>) CanBoBase.MakeCopyOf(this.ChiTietHoatDongSuaChuaCollection, existingCopies);
				retVal.GiaiDapCollection = (TList<GiaiDap>) CanBoBase.MakeCopyOf(this.GiaiDapCollection, existingCopies);
				retVal.LienHeCollection = (TList<LienHe>) CanBoBase.MakeCopyOf(this.LienHeCollection, existingCopies);
				retVal.EntityState = this.EntityState;
				return retVal;
			}									
			
			/// <summary>
			/// Gets or sets the <see cref="EntityState" /> for this Entity.
			/// </summary>
			/// <value>The current <see cref="EntityState" /> for this Entity.</value>
			[XmlIgnore, Browsable(false)]
			public EntityState EntityState
			{
				get { return this.currentEntityState; }
				set { this.currentEntityState = value; }
			} 
			#endregion
		}
		#endregion
	}
}
