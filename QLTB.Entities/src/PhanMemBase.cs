/*
 * Keeps one software record's values in a nested data object and layers change tracking, binding
 * transactions, copying and value comparison on top of it. Every property setter writes into the
 * current data object, raises column and property events, and moves the state from Unchanged to
 * Changed. Three data objects are kept: the live one, a snapshot taken by AcceptChanges that
 * CancelChanges and the change checks compare against, and a backup taken by BeginEdit that
 * CancelEdit restores. The entity state is stored inside the data object, so replacing that object
 * also replaces the state. Copies are built with the state copied last and events suppressed, so
 * the copy ends in the same state as the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

using QLTB.Entities;
using QLTB.Entities.Validation;




namespace QLTB.Entities
{	
	///<summary>
	/// An object representation of the 'PhanMem' table. [No description found]
	///</summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class PhanMemBase : EntityBase, IPhanMem, IEntityId<PhanMemKey>, ICloneable, ICloneableEx, IEditableObject, IComponent, INotifyPropertyChanged
	{	
	
		#region Variable Declarations
		/// <summary>
		/// Live values that every property reads and writes; CancelEdit and CancelChanges replace
		/// this reference wholesale, which also replaces EntityState because the state lives inside
		/// it.
		/// </summary>
		private PhanMemEntityData entityData;
		/// <summary>
		/// Snapshot cloned by AcceptChanges and null until then; IsPropertyChanged and
		/// HasDataChanged read it without a null check, so they expect AcceptChanges to have run
		/// first.
		/// </summary>
		private PhanMemEntityData _originalData;
		/// <summary>
		/// Copy of the live data taken by BeginEdit; it is non-null only while inTxn is true.
		/// </summary>
		private PhanMemEntityData backupData;

		/// <summary>
		/// Holds the key that identifies this entity.
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// Not serialized, so a deserialized entity has no parent and OnEntityChanged then sends no
		/// notification.
		/// </summary>
		[NonSerialized]
		private TList<PhanMem> parentCollection;

		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, OnEntityChanged sends
		/// nothing to the parent collection.
		/// </summary>
		private bool inTxn = false;

		private ISite _site = null;

		/// <summary>
		/// Hold the Primary Key associated with this Entity.
		/// </summary>
		private PhanMemKey _entityId;
		#endregion Variable Declarations
		
		#region Events
		
		/// <summary>
		/// Occurs when changes are made to the value of a field/property.
		/// </summary>
		[field: NonSerialized]
		public event QLTB.Entities.PhanMemEventHandler ColumnChanging;

				
		/// <summary>
		/// Occurs after changes have been made to the value of a field/property.
		/// </summary>
		[field: NonSerialized]
		public event QLTB.Entities.PhanMemEventHandler ColumnChanged;
		
		#endregion
		
		#region Static Factory methods

		#endregion
		
		#region Constructors
	
		///<summary>
		/// Creates a new <see cref="PhanMemBase"/> instance.
		///</summary>
		public PhanMemBase()
		{
			// A fresh data object starts in the Added state, so a newly built entity counts as new
			// until its state is changed.
			this.entityData = new PhanMemEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// 	Initializes a new instance of the <see cref="PhanMemBase"/> class.
		/// </summary>
		/// <param name="_tenPhanMem"></param>
		/// <param name="_dungLuong"></param>
		/// <param name="_duongDan"></param>
		/// <param name="_ghiChu"></param>
		public PhanMemBase(string _tenPhanMem, string _dungLuong, string _duongDan, string _ghiChu) : this()
		{
			// Assigning through the properties raises the column and property events, but the
			// state stays Added because the setters only move Unchanged to Changed.
			this.TenPhanMem = _tenPhanMem;
			this.DungLuong = _dungLuong;
			this.DuongDan = _duongDan;
			this.GhiChu = _ghiChu;
		}

		#region CreatePhanMem Methods 

		/// <summary>
		/// 	Creates a new <see cref="PhanMem"/> object.
		/// </summary>
		/// <param name="_tenPhanMem"></param>
		/// <param name="_dungLuong"></param>
		/// <param name="_duongDan"></param>
		/// <param name="_ghiChu"></param>
		/// <returns></returns>
		public static PhanMem CreatePhanMem(string _tenPhanMem, string _dungLuong, string _duongDan, string _ghiChu)
		{
			// MaPhanMem is not set here and stays 0, and the instance stays in the Added state.
			PhanMem newInstance = new PhanMem();
			newInstance.TenPhanMem = _tenPhanMem;
			newInstance.DungLuong = _dungLuong;
			newInstance.DuongDan = _duongDan;
			newInstance.GhiChu = _ghiChu;
			
			return newInstance;
		}
		
		#endregion CreatePhanMem Methods 
		#endregion Constructors

		#region Properties 

			
		///<summary>
		/// 
		///<para>
		/// Private member variable associated with MaPhanMem
		///</para>
		///</summary>
		[DataObjectField(true, true, false)]
		[Bindable(true)]
		[ReadOnly(false)]		
		[Description("")]
		public virtual System.Int32 MaPhanMem
		{
			get { return this.entityData.MaPhanMem; }
			set
			{
				// Assigning the current value returns early, so no events fire and the state does
				// not change.
				if (this.entityData.MaPhanMem == value)
					return;

				// The changing event receives the old value; the changed event below receives the
				// new one.
				this.OnColumnChanging(PhanMemColumn.MaPhanMem, this.entityData.MaPhanMem);
				this.entityData.MaPhanMem = value;
				// Keeps the key object in step with the field; reading EntityId creates that key
				// on first use.
				this.EntityId.MaPhanMem = value;
				// Only Unchanged moves to Changed; an Added entity stays Added so it is still
				// treated as new.
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(PhanMemColumn.MaPhanMem, this.entityData.MaPhanMem);
				this.OnPropertyChanged("MaPhanMem");
			}
		}
			
		///<summary>
		/// 
		///<para>
		/// Private member variable associated with TenPhanMem
		///</para>
		///</summary>
		[DataObjectField(false, false, true, 100)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String TenPhanMem
		{
			get { return this.entityData.TenPhanMem; }
			set
			{
				// String equality compares by value, so assigning an equal string, or null when
				// the value is already null, fires nothing.
				if (this.entityData.TenPhanMem == value)
					return;

				this.OnColumnChanging(PhanMemColumn.TenPhanMem, this.entityData.TenPhanMem);
				this.entityData.TenPhanMem = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(PhanMemColumn.TenPhanMem, this.entityData.TenPhanMem);
				this.OnPropertyChanged("TenPhanMem");
			}
		}
			
		///<summary>
		/// 
		///<para>
		/// Private member variable associated with DungLuong
		///</para>
		///</summary>
		[DataObjectField(false, false, true, 100)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String DungLuong
		{
			get { return this.entityData.DungLuong; }
			set
			{
				if (this.entityData.DungLuong == value)
					return;

				this.OnColumnChanging(PhanMemColumn.DungLuong, this.entityData.DungLuong);
				this.entityData.DungLuong = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(PhanMemColumn.DungLuong, this.entityData.DungLuong);
				this.OnPropertyChanged("DungLuong");
			}
		}
			
		///<summary>
		/// 
		///<para>
		/// Private member variable associated with DuongDan
		///</para>
		///</summary>
		[DataObjectField(false, false, true, 100)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String DuongDan
		{
			get { return this.entityData.DuongDan; }
			set
			{
				if (this.entityData.DuongDan == value)
					return;

				this.OnColumnChanging(PhanMemColumn.DuongDan, this.entityData.DuongDan);
				this.entityData.DuongDan = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(PhanMemColumn.DuongDan, this.entityData.DuongDan);
				this.OnPropertyChanged("DuongDan");
			}
		}
			
		///<summary>
		/// 
		///<para>
		/// Private member variable associated with GhiChu
		///</para>
		///</summary>
		[DataObjectField(false, false, true, 200)]
		[Bindable(true)]
		[Description("")]
		public virtual System.String GhiChu
		{
			get { return this.entityData.GhiChu; }
			set
			{
				if (this.entityData.GhiChu == value)
					return;

				this.OnColumnChanging(PhanMemColumn.GhiChu, this.entityData.GhiChu);
				this.entityData.GhiChu = value;
				if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;
				this.OnColumnChanged(PhanMemColumn.GhiChu, this.entityData.GhiChu);
				this.OnPropertyChanged("GhiChu");
			}
		}
		
		///<summary>
		/// EntityList&lt;PhongHocPhanMem&gt; containing the PhongHocPhanMemCollection associated with this PhanMem.
		///</summary>
		[Bindable(true)]
		public virtual TList<PhongHocPhanMem> PhongHocPhanMemCollection
		{
			// Replacing the collection raises no events and leaves the state alone; the getter
			// creates an empty list on first read.
			get { return entityData.PhongHocPhanMemCollection; }
			set { entityData.PhongHocPhanMemCollection = value; }
		}


		#region Validation

		/// <summary>
		/// Adds the business rules of the validation API for this type.
		/// </summary>
		protected override void AddValidationRules()
		{
			// The limits of 100, 100, 100 and 200 characters match the lengths given in each
			// property's DataObjectField attribute.
			ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("TenPhanMem", "Ten Phan Mem", 100));
			
			ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("DungLuong", "Dung Luong", 100));
			
			ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("DuongDan", "Duong Dan", 100));
			
			ValidationRules.AddRule(
				CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("GhiChu", "Ghi Chu", 200));
		}
			
		#endregion
				
		///<summary>
		/// Returns the name of the DB table that the object maps to.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override string TableName
		{
			get { return "PhanMem"; }
		}
		
    	///<summary>
		/// Gets a list of column names for this entity.
		///</summary>
		///<value>A list of column names.</value>
		[XmlIgnore, Browsable(false)]		
		public override string[] TableColumns
		{
			get
			{
				// A new array is built on each read, so callers can change the result without
				// affecting the entity.
				return new string[]
				{
					"MaPhanMem",
					"TenPhanMem",
					"DungLuong",
					"DuongDan",
					"GhiChu"
				};
			}
		}
		#endregion
		
		
	
		#region Events
		/// <summary>
		/// Handles the cancelling of an add new on the associated collection.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs before the AddNew operation.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Runs when cancelling an add new
		/// on the associated collection.
		/// </summary>
		public void OnCancelAddNew() 
		{
			if (!this.SuppressEntityEvents)
			{
				// The delegate is copied to a local first, so a handler removed after the null
				// check cannot turn the call into a null call.
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);	
				}
			}	
		}
		#endregion Events

		#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A nested BeginEdit is ignored, so CancelEdit always goes back to the values from the
			// first BeginEdit.
			if (!this.inTxn)
			{
				// The clone also copies the room collection, when one exists, and the entity
				// state.
				this.backupData = this.entityData.Clone() as PhanMemEntityData;
				this.inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Restoring the backup also restores the entity state, because the state is stored
				// inside the data object.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				// A row that was added through binding and then cancelled is taken back out of its
				// parent collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						this.parentCollection.Remove(this as PhanMem);
				}
			}
		}
		
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				// Committing simply drops the backup; the live data already holds the edits.
				this.backupData = null;
				
				if (IsDirty)
				{
					// A new binding row that was edited becomes Added; an existing row moves from
					// Unchanged to Changed, and any other state is kept.
					if (this.bindingIsNew)
					{
						EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared in both branches, so an unedited new row also stops counting as new once
				// the edit ends.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		
		#endregion
		
		#region Parent Property	
		
		///<summary>
		/// Indicates the parent collection this item belongs to
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			set
			{
				// The as cast turns any value that is not a TList of PhanMem into null, which
				// detaches the entity.
				this.parentCollection = value as TList<PhanMem>;
			}		
		}
			
		#endregion

		#region Data Properties
		
		#region OnEntityChanged
		private void OnEntityChanged()
		{
			// The parent is told only when events are not suppressed, no edit transaction is open
			// and a parent is set; edits inside a transaction therefore do not reach the parent
			// one by one.
			if (!this.SuppressEntityEvents && !this.inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as PhanMem);
			}
		}
		#endregion OnEntityChanged
		#endregion Data Properties
		
		#region ICloneableEx Members
		
		#region Copy
		/// <summary>
		/// Creates a deep copy of this object.
		/// </summary>
		/// <returns>PhanMem</returns>
		protected virtual PhanMem Copy(IDictionary existingCopies)
		{
			// The dictionary maps originals to their copies and is handed on to the collection's
			// own cloning, so the whole graph shares one map.
			if (existingCopies == null)
			{
			   existingCopies = new Hashtable();
			}
			
			PhanMem copy = new PhanMem();
			// The pair is registered before the children are copied, so cloning further down the
			// graph can look this entity up in the same dictionary.
			existingCopies.Add(this, copy);
				// With events suppressed, the setters below raise no column events and do not
				// notify a parent.
				copy.SuppressEntityEvents = true;
												// Setting MaPhanMem also updates the copy's
												// EntityId.
												copy.MaPhanMem = this.MaPhanMem;
									copy.TenPhanMem = this.TenPhanMem;
									copy.DungLuong = this.DungLuong;
									copy.DuongDan = this.DuongDan;
									copy.GhiChu = this.GhiChu;
									copy.PhongHocPhanMemCollection = (TList<PhongHocPhanMem>) QLTB.Entities.PhanMemBase.MakeCopyOf(this.PhongHocPhanMemCollection, existingCopies);
													// Assigned last because the copy starts as Added and
													// the setters above leave that state as it is; an
													// Unchanged source therefore yields an Unchanged
													// copy, not an Added one.
													copy.EntityState = this.EntityState;
					copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a deep copy of this object.
		/// </summary>
		/// <returns>PhanMem</returns>
		public virtual PhanMem Copy()
		{
			// Starts with no dictionary, so Copy(IDictionary) creates a new Hashtable.
			return this.Copy(null);
		}
		#endregion Copy
		

		#region Clone
		
		/// <summary>
		/// ICloneable.Clone
		/// </summary>
		/// <returns></returns>
		public Object Clone()
		{
			// Same result as Copy(), returned as object to satisfy ICloneable.
			return Copy(null);
		}
		
		/// <summary>
		/// ICloneableEx.Clone
		/// </summary>
		/// <param name="existingCopies"></param>
		/// <returns></returns>
		public Object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}
		
		#endregion Clone
		
		#region MakeCopyOf Methods
		/// <summary>
		/// Makes Copy of a Supplied object that implements the ICloneable interface.
		/// </summary>
		/// <param name="x">Object to Be Copied.</param>
		/// <returns>Copy of Object x.</returns>
		public static object MakeCopyOf(Object x)
		{
			// Null gives null; anything not cloneable throws NotSupportedException instead of
			// being shared by reference.
			if (x == null)
				return null;

			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Makes Copy of a Supplied object that implements the ICloneableEx Interface.
		/// </summary>
		/// <param name="x">Object to Be Copied.</param>
		/// <param name="existingCopies">collection of object copies that have already been copied.</param>
		/// <returns>Copy of Object x.</returns>
		public static object MakeCopyOf(Object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;

			// ICloneableEx is tried first so that the shared dictionary reaches nested objects;
			// plain ICloneable objects are cloned without it.
			if (x is ICloneableEx)
				return ((ICloneableEx)x).Clone(existingCopies);

			if (x is ICloneable)
				return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion MakeCopyOf Methods

		#region DeepCopy
		/// <summary>
		/// Creates a deep copy of this object.
		/// </summary>
		/// <remarks>
		/// This method provides a more explicit way to clone a PhanMem object.
		///</remarks>
		/// <returns>A deep copy of this PhanMem object.</returns>
		public virtual PhanMem DeepCopy()
		{
			// Hands the copy to EntityHelper.Clone instead of the Copy path above.
			return EntityHelper.Clone<PhanMem>(this as PhanMem);
		}

		#endregion DeepCopy

		#endregion ICloneableEx

		#region Implementation of Abstract/Virtual Methods/Properties


		/// <summary>
		/// Rejects the changes made to this entity.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject) this).CancelEdit();
			// The pending edit has been cancelled by this point; the live data is then rebuilt
			// from a clone of the snapshot, so the snapshot stays untouched by later edits.
			this.entityData = null;
			if (this._originalData != null) 
			{
     			this.entityData = (PhanMemEntityData) this._originalData.Clone();
			}
			else
			{
				// With no snapshot, the entity goes back to empty values in the Added state.
				this.entityData = new PhanMemEntityData();
			}
		}
		
		/// <summary>
		/// Accepts the changes made to this object.
		/// </summary>
		/// <remarks>
		/// After calling this method, properties such as <see cref="EntityBase.IsDirty"/> or
		/// <see cref="EntityBase.IsNew"/> will be false. 
		/// <br/>
		/// This is most useful when binding the entity to the User Interface, 
		/// whereby you would call <c>AcceptChanges()</c> when the data was successfully
		/// updated through a <c>DataRepository</c>. The <c>DataRepository</c> methods like <c>Update()</c>
		/// and <c>Insert()</c> calls <c>AcceptChanges()</c> automatically.
		///</remarks>
		public override void AcceptChanges()
		{
			// The base runs first, so the snapshot taken next records whatever state the base
			// leaves in the live data.
			base.AcceptChanges();
				
			this._originalData = null;
			// Cloned, not shared, so later edits to the live data do not change the snapshot.
			this._originalData = (PhanMemEntityData) this.entityData.Clone();
		}
		
		/// <summary>
		/// check if a particular column value has been changed
		/// </summary>
		/// <param name="column"></param>
		/// <returns>true if the column property has changed, otherwiase false</returns>
		public bool IsPropertyChanged(PhanMemColumn column)
		{
			// Compares one column with the snapshot; no snapshot, or a column not listed below,
			// gives false.
			if (this._originalData == null) return false;
			switch(column)
			{
				case PhanMemColumn.MaPhanMem:
					return !(this.entityData.MaPhanMem == this._originalData.MaPhanMem);
				case PhanMemColumn.TenPhanMem:
					return this.entityData.TenPhanMem != this._originalData.TenPhanMem;
				case PhanMemColumn.DungLuong:
					return this.entityData.DungLuong != this._originalData.DungLuong;
				case PhanMemColumn.DuongDan:
					return this.entityData.DuongDan != this._originalData.DuongDan;
				case PhanMemColumn.GhiChu:
					return this.entityData.GhiChu != this._originalData.GhiChu;
			}
			return false;
		}
		
		/// <summary>
		/// Determines if the current object data has changed from its original state.
		/// </summary>
		///<returns>true if the current object data has changed; false if there is no change.</returns>
		public bool HasDataChanged()
		{
			bool hasChanged = false;
						// Stops comparing at the first difference; the room collection and the
						// entity state are not compared.
						if (this._originalData == null) return hasChanged;
						hasChanged = hasChanged || !(this.entityData.MaPhanMem == this._originalData.MaPhanMem);
			hasChanged = hasChanged || this.entityData.TenPhanMem != this._originalData.TenPhanMem;
			hasChanged = hasChanged || this.entityData.DungLuong != this._originalData.DungLuong;
			hasChanged = hasChanged || this.entityData.DuongDan != this._originalData.DuongDan;
			hasChanged = hasChanged || this.entityData.GhiChu != this._originalData.GhiChu;
			return hasChanged;
		}

		/// <summary>
		/// Gets the original entity object.
		/// </summary>
		/// <returns>The original entity object.</returns>
		public PhanMem GetOriginalEntity()
		{
			// The snapshot is turned into a new entity through CreatePhanMem, so MaPhanMem is 0
			// and the state is Added; with no snapshot, a full copy of the current entity is
			// returned.
			if (this._originalData != null) 
			{
				return PhanMem.CreatePhanMem(this._originalData.TenPhanMem, this._originalData.DungLuong, this._originalData.DuongDan, this._originalData.GhiChu);
			}
			
			return (PhanMem) this.Clone(); 
		}

		/// <summary>
		/// Retrieves a value indicating whether the supplied <see cref="Object"/> is equal to the current instance.
		/// </summary>
		/// <param name="Object1">An <see cref="Object"/> to compare with this instance.</param>
		/// <returns>true if the supplied <see cref="Object"/> is equal to this instance; otherwise, false.</returns>
		public override bool Equals(Object Object1)
		{
			// DBNull and objects that are not PhanMemBase are never equal to this entity.
			if (Object1 == null || Object1 == DBNull.Value || !(Object1 is PhanMemBase))
				return false;
			return ValueEquals(this, (PhanMemBase) Object1);
		}
		
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// XORs the field hashes and treats null strings as empty, so null and "" hash alike;
			// the hash follows the current values and changes when a property is set.
			return 
				this.MaPhanMem.GetHashCode() ^				 
				(this.TenPhanMem == null ? string.Empty : this.TenPhanMem.ToString()).GetHashCode() ^ 				 
				(this.DungLuong == null ? string.Empty : this.DungLuong.ToString()).GetHashCode() ^ 				 
				(this.DuongDan == null ? string.Empty : this.DuongDan.ToString()).GetHashCode() ^ 				 
				(this.GhiChu == null ? string.Empty : this.GhiChu.ToString()).GetHashCode();
		}
		
		///<summary>
		/// Determines if the current object is equal to the specified PhanMemBase object.
		///</summary>
		///<param name="toObject">The object that we want to compare with.</param>
		///<returns>true if the objects are equal; otherwise false.</returns>
		public virtual bool Equals(PhanMemBase toObject)
		{
			if (toObject == null) return false;
			// Resolves to the static ValueEquals that PhanMem inherits from this class.
			return PhanMem.ValueEquals(this, toObject);
		}
				
		///<summary>
		/// Takes two PhanMemBase objects and compares equality based on
		/// the data values of each. 
		///</summary>
		///<param name="Object1">Object A</param>
		///<param name="Object2">Object B</param>
		///<returns>true if the objects are equal; otherwise false.</returns>
		public static bool ValueEquals(PhanMemBase Object1, PhanMemBase Object2)
		{
			// Two nulls are equal, and exactly one null (tested with XOR) is unequal.
			if (Object1 == null && Object2 == null) return true;
			if (Object1 == null ^ Object2 == null) return false;
			// Only MaPhanMem and the four strings are compared; the room collection and the state
			// are ignored. Both branches compare strings by value, so null and "" differ: a
			// TenPhanMem of null against "" gives false.
			bool Equal = true;
		
			if (Object1.MaPhanMem != Object2.MaPhanMem) Equal = false;
			if (Object1.TenPhanMem != null && Object2.TenPhanMem != null)
			{
				if (Object1.TenPhanMem != Object2.TenPhanMem) Equal = false;
			}
			else
			{
				if(Object1.TenPhanMem != Object2.TenPhanMem) Equal = false;
			}
			if (Object1.DungLuong != null && Object2.DungLuong != null)
			{
				if (Object1.DungLuong != Object2.DungLuong) Equal = false;
			}
			else
			{
				if(Object1.DungLuong != Object2.DungLuong) Equal = false;
			}
			if (Object1.DuongDan != null && Object2.DuongDan != null)
			{
				if (Object1.DuongDan != Object2.DuongDan) Equal = false;
			}
			else
			{
				if(Object1.DuongDan != Object2.DuongDan) Equal = false;
			}
			if (Object1.GhiChu != null && Object2.GhiChu != null)
			{
				if (Object1.GhiChu != Object2.GhiChu) Equal = false;
			}
			else
			{
				if(Object1.GhiChu != Object2.GhiChu) Equal = false;
			}
			
			return Equal;
		}
		#endregion Implementation of Abstract/Virtual Methods/Properties
		
		#region IComponent Members
		///<summary>
		/// Gets or sets the site where the PhanMem object is bound to.
		///</summary>
		[XmlIgnore, Browsable(false), SoapIgnore]
		public ISite Site
		{
			get { return this._site;  }
			set { this._site = value; }
		 }
		
		///<summary>
		/// Occurs when this entity is disposed.
		///</summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		/// <summary>
		///		Disposes of resources used by this entity.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent is detached before the Disposed event is raised.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		///		Allows resources to be freed and other cleanup operations
		///		to be performed when the garbage collector reclaims the
		///		<see cref="PhanMem"/> object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// if explicitly disposing, notify the subscribers
			if (disposing)
			{
				// Subscribers are notified only on explicit disposal, through a local copy of the
				// delegate.
				EventHandler handler = this.Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region EntityId
		/// <summary>
		/// Gets or sets the primary key associated with this entity.
		/// </summary>
		[XmlIgnore]		
		public virtual PhanMemKey EntityId
		{
			get
			{
				// The key is created on first read and bound to this entity.
				if (_entityId == null)
				{
					_entityId = new PhanMemKey(this);
				}
				return _entityId;
			}
			set
			{
				// A key that is assigned is bound back to this entity; null clears the key, and
				// the next read creates a new one.
				if (value != null)
					value.Entity = this;
				
				_entityId = value;
			}
		}
		#endregion
		
		#region EntityState
		///<summary>
		/// Gets or sets the current state of this entity.
		///</summary>
		[XmlIgnore, Browsable(false)]
		public override EntityState EntityState
		{
			// The state is stored in the live data object, not in a field of the entity.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		#endregion EntityState

		#region EntityTrackingKey
		///<summary>
		/// Returns the key that identifies this entity for tracking purposes. 
		///</summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// If field has been previously assigned, just use that instead
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("PhanMem").Append("|").Append( this.MaPhanMem.ToString()).ToString();
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the cached key can be replaced but not cleared.
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion EntityTrackingKey

		#region Convenience Methods
				
		/// <summary>
		/// Creates and Returns a Comma Deliminted line of the PhanMem object
		/// </summary>
		/// <returns>A string containing the line.</returns>		
		public override string ToString()
		{
			// Item 6 is the type name, item 5 is the line break between fields, and item 7 adds an
			// error line only when Error is not empty; null strings print as empty.
			return string.Format(
				System.Globalization.CultureInfo.InvariantCulture,
				"{6}{5}- MaPhanMem: {0}{5}- TenPhanMem: {1}{5}- DungLuong: {2}{5}- DuongDan: {3}{5}- GhiChu: {4}{5}{7}",
				this.MaPhanMem, (this.TenPhanMem == null ? string.Empty : this.TenPhanMem.ToString()), (this.DungLuong == null ? string.Empty : this.DungLuong.ToString()), (this.DuongDan == null ? string.Empty : this.DuongDan.ToString()), (this.GhiChu == null ? string.Empty : this.GhiChu.ToString()), System.Environment.NewLine, GetType(), (Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)));		
		}
		#endregion
		
		#region OnColumnChanged
		///<summary>
		///This method is called when a value of a specified column is changed. 
		///</summary>
		///<param name="column">The column index.</param>
		public virtual void OnColumnChanging(PhanMemColumn column) 
		{
			// The overloads without a value pass null as the value.
			this.OnColumnChanging(column, null);
		}
    
		///<summary>
		///This method is called after the value of a specified column has changed. 
		///</summary>
		///<param name="column">The column index.</param>
		public virtual void OnColumnChanged(PhanMemColumn column) 
		{
			this.OnColumnChanged(column, null);
		}
		
		///<summary>
		///This method is called when a value of a specified column is changed. 
		///</summary>
		///<param name="column">The column index.</param>
		///<param name="value">The column value.</param>
		public virtual void OnColumnChanging(PhanMemColumn column, object value)
		{
				
			// The tracking check runs before the events, even when events are suppressed: a
			// tracked entity that is not Added stops being tracked when EntityManager does not
			// track changed entities.
			if (IsEntityTracked && this.EntityState != EntityState.Added
				&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			
			if (!this.SuppressEntityEvents)
			{
				PhanMemEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{	
					handler(this, new PhanMemEventArgs(column, value));
				}			
			}
		}
			
		/// <summary>
		/// This method is called after the value of a specified column has changed. 
		/// </summary>
		/// <param name="column">The column that changed.</param>
		/// <param name="value">The column value.</param>
		public virtual void OnColumnChanged(PhanMemColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				PhanMemEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new PhanMemEventArgs(column, value));
				}
			
				// The parent collection is notified only when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion

		#region PhanMemBase.PhanMemEntityData class
		/// <summary>
		/// This class holds the data for the current entity.
		/// </summary>
		[Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class PhanMemEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// 
			/// </summary>
			public System.Int32 MaPhanMem;
			/// <summary>
			/// 
			/// </summary>
			public System.String TenPhanMem = null;
			/// <summary>
			/// 
			/// </summary>
			public System.String DungLuong = null;
			/// <summary>
			/// 
			/// </summary>
			public System.String DuongDan = null;
			/// <summary>
			/// 
			/// </summary>
			public System.String GhiChu = null;

			/// <summary>
			/// Stays null until first read through the property, so a record that never uses its
			/// rooms holds no list.
			/// </summary>
			private TList<PhongHocPhanMem> _phongHocPhanMemMaPhanMem;

			/// <summary>
			/// 	Initializes a new instance of the <see cref="PhanMemEntityData"/> class.
			/// </summary>
			public PhanMemEntityData()
			{
			}
			
			#region PhongHocPhanMemCollection
			///<summary>
			/// Gets or sets the PhongHocPhanMemCollection property.
			///</summary>
			public TList<PhongHocPhanMem> PhongHocPhanMemCollection
			{
				get
				{
					if (_phongHocPhanMemMaPhanMem == null)
					{
						_phongHocPhanMemMaPhanMem = new TList<PhongHocPhanMem>();				
					}

					return _phongHocPhanMemMaPhanMem;
				}
				set { _phongHocPhanMemMaPhanMem = value; }
			}
			#endregion

			#region ICloneable Members
			
			/// <summary>
			/// ICloneable.CreateObjectCopy
			/// </summary>
			/// <returns>Object copy of entity data</returns>
			public object Clone()
			{
				// Strings are copied by reference, which is enough since strings cannot change;
				// the copy starts with its own empty state and gets the source state at the end.
				PhanMemEntityData copy = new PhanMemEntityData();
								copy.MaPhanMem = this.MaPhanMem;
				copy.TenPhanMem = this.TenPhanMem;
				copy.DungLuong = this.DungLuong;
				copy.DuongDan = this.DuongDan;
				copy.GhiChu = this.GhiChu;
				// Checks the field instead of the property, so a null list stays null in the copy
				// instead of becoming an empty list.
				if (_phongHocPhanMemMaPhanMem != null) 
					copy.PhongHocPhanMemCollection = (TList<QLTB.Entities.PhongHocPhanMem>) QLTB.Entities.PhanMemBase.MakeCopyOf(this.PhongHocPhanMemCollection);
								copy.EntityState = this.EntityState;
				return copy;
			}
			
			/// <summary>
			/// ICloneableEx.CreateObjectCopyEx
			/// </summary>
			/// <param name="existingCopies"></param>
			/// <returns>Object copy Ex of entity data</returns>
			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();

				PhanMemEntityData copy = new PhanMemEntityData();
								copy.MaPhanMem = this.MaPhanMem;
				copy.TenPhanMem = this.TenPhanMem;
				copy.DungLuong = this.DungLuong;
				copy.DuongDan = this.DuongDan;
				copy.GhiChu = this.GhiChu;
				// Reads the property, so a null list is first created and then copied, and the
				// copy always holds a list.
				copy.PhongHocPhanMemCollection = (TList<QLTB.Entities.PhongHocPhanMem>) QLTB.Entities.PhanMemBase.MakeCopyOf(this.PhongHocPhanMemCollection, existingCopies);
								copy.EntityState = this.EntityState;
				return copy;
			}

			#endregion
			
			#region EntityState property
			/// <summary>
			/// Gets or sets the current state of this entity.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;
			///<summary>
			/// Gets or sets the current state of this entity.
			///</summary>
			[XmlIgnore, Browsable(false)]
			public EntityState EntityState
			{
				// New data objects start as Added.
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}		
			#endregion EntityState property
		}

		#endregion
	}
}
