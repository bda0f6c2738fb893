/*
 * Holds one record's MaLienHe, NoiDung, MaCanBo and NgayCapNhat inside a swappable
 * GiaiDapEntityData object, so rollback works by replacing or cloning that object. Every property
 * setter follows the same order: skip an unchanged value, raise ColumnChanging with the old value,
 * store the new one, move Unchanged to Changed, raise ColumnChanged with the new value, then
 * PropertyChanged. IEditableObject keeps a backup copy during a binding edit, while AcceptChanges
 * and CancelChanges keep and restore an original copy. Copy and MakeCopyOf clone the record and
 * its linked CanBo and LienHe objects through a shared dictionary, so shared or circular links are
 * copied only once.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{
	#region GiaiDapBase Class
	/// <summary>
	/// GiaiDapBase supports the <see cref="GiaiDap"/> class.
	/// This is the base class for all Entities.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract class GiaiDapBase : EntityBase, IGiaiDap, IEntityId<GiaiDapKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{		
		#region Variable Declarations
		#pragma warning disable 219, 162
		
		/// <summary>
		/// The current values and the EntityState live together here, so swapping this object in
		/// CancelEdit or CancelChanges restores both the values and the state.
		/// </summary>
		private GiaiDapEntityData entityData;//data relating to changed values and original values
		/// <summary>
		/// Snapshot taken by AcceptChanges; CancelChanges, IsPropertyChanged, HasDataChanged and
		/// GetOriginalEntity read it.
		/// </summary>
		private GiaiDapEntityData _originalData;//supports Original Versions
		/// <summary>
		/// Copy of entityData made by the first BeginEdit; it is non-null only while inTxn is true.
		/// </summary>
		private GiaiDapEntityData backupData;
		
		/// <summary>
		/// Cached by the EntityTrackingKey getter on its first read.
		/// </summary>
		private	string entityTrackingKey;

		/// <summary>
		/// Not serialized, so a deserialized entity has no parent list until ParentCollection is
		/// set again.
		/// </summary>
		[NonSerialized]
		private TList<GiaiDap> parentCollection;		
		#endregion
		
		#region Events

		/// <summary>
		/// Occurs when a new value is set for an entity property.
		/// </summary>
		[field: NonSerialized]
		public event GiaiDapEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a new value is set for an entity property.
		/// </summary>
		[field: NonSerialized]
		public event GiaiDapEventHandler ColumnChanged;
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapBase"/> class.
		/// </summary>
		public GiaiDapBase()
		{
			// New data starts in EntityState.Added, so later setters leave the state as Added
			// instead of switching it to Changed.
			entityData = new GiaiDapEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapBase"/> class.
		/// </summary>
		/// <param name="_noiDung"></param>
		/// <param name="_maCanBo"></param>
		/// <param name="_ngayCapNhat"></param>
		public GiaiDapBase(string _noiDung, string _maCanBo, DateTime _ngayCapNhat)
		{
			entityData = new GiaiDapEntityData();
			backupData = null;

			// Values go through the properties rather than the fields, so the column and property
			// events fire for each value.
			this.NoiDung = _noiDung;
			
			this.MaCanBo = _maCanBo;
			
			this.NgayCapNhat = _ngayCapNhat;
			
		}

		/// <summary>
		/// Builds the entity through the public setters; MaLienHe stays at zero because it is not a
		/// parameter.
		/// </summary>
		public static GiaiDap CreateGiaiDap(string _noiDung, string _maCanBo, DateTime _ngayCapNhat)
		{
			GiaiDap newGiaiDap = new GiaiDap();
			newGiaiDap.NoiDung = _noiDung;
			newGiaiDap.MaCanBo = _maCanBo;
			newGiaiDap.NgayCapNhat = _ngayCapNhat;
			return newGiaiDap;
		}		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// 	/// </summary>
		/// <value>This property is not Nullable.</value>
		[Bindable(true)]
		[DataObjectField(true, true, false)]
		[Description("")] 
		[ReadOnlyAttribute(false)]
		public virtual int MaLienHe
		{
			get
			{
				return entityData.MaLienHe;
			}
			
			set
			{
				// An equal value returns early, so no events fire and the state is kept; this
				// check also ends the round trip through EntityId below.
				if (entityData.MaLienHe == value)
				{
					return;
				}
				
				// ColumnChanging receives the old value and ColumnChanged receives the new one.
				OnColumnChanging(GiaiDapColumn.MaLienHe, entityData.MaLienHe);
				entityData.MaLienHe = value;
				// The key's MaLienHe setter writes the value back into this property, and because
				// entityData already holds it, that nested call stops at the equality check.
				// Example: setting 7 stores 7, the key then sets 7 on this entity again, and that
				// call returns at once.
				this.EntityId.MaLienHe = value;
				// Only Unchanged moves to Changed; Added and any other state are kept.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(GiaiDapColumn.MaLienHe, entityData.MaLienHe );
				OnPropertyChanged("MaLienHe");
			}
		}
		
		/// <summary>
		/// 	/// </summary>
		/// <value>This property is not Nullable.</value>
		[Bindable(true)]
		[DataObjectField(false, false, true, 500)]
		[Description("")] 
		public virtual string NoiDung
		{
			get
			{
				return entityData.NoiDung;
			}
			
			set
			{
				// Strings compare by value, so assigning an equal string raises no events.
				if (entityData.NoiDung == value)
				{
					return;
				}
				
				OnColumnChanging(GiaiDapColumn.NoiDung, entityData.NoiDung);
				entityData.NoiDung = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(GiaiDapColumn.NoiDung, entityData.NoiDung );
				OnPropertyChanged("NoiDung");
			}
		}
		
		/// <summary>
		/// 	/// </summary>
		/// <value>This property is not Nullable.</value>
		[Bindable(true)]
		[DataObjectField(false, false, true, 12)]
		[Description("")] 
		public virtual string MaCanBo
		{
			get
			{
				return entityData.MaCanBo;
			}
			
			set
			{
				if (entityData.MaCanBo == value)
				{
					return;
				}
				
				OnColumnChanging(GiaiDapColumn.MaCanBo, entityData.MaCanBo);
				entityData.MaCanBo = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(GiaiDapColumn.MaCanBo, entityData.MaCanBo );
				OnPropertyChanged("MaCanBo");
			}
		}
		
		/// <summary>
		/// 	/// </summary>
		/// <value>This property is not Nullable.</value>
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		[Description("")] 
		public virtual DateTime NgayCapNhat
		{
			get
			{
				return entityData.NgayCapNhat;
			}
			
			set
			{
				// DateTime equality compares ticks, so the same instant with a different Kind
				// counts as unchanged.
				if (entityData.NgayCapNhat == value)
				{
					return;
				}
				
				OnColumnChanging(GiaiDapColumn.NgayCapNhat, entityData.NgayCapNhat);
				entityData.NgayCapNhat = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(GiaiDapColumn.NgayCapNhat, entityData.NgayCapNhat );
				OnPropertyChanged("NgayCapNhat");
			}
		}
		
		/// <summary>
		/// Represents the parent list for this entity if any.
		/// </summary>
		/// <value>This property is not Nullable.</value>
		[Browsable(false)]
		[XmlIgnore]
		[Bindable(true)]
		public virtual CanBo MaCanBoSource
		{
			get
			{
				return entityData.MaCanBoSource;
			}
			set
			{
				// The linked CanBo is stored without events or a state change, so assigning it
				// neither marks the entity changed nor alters MaCanBo.
				entityData.MaCanBoSource = value;
			}
		}
		
		/// <summary>
		/// Represents the parent list for this entity if any.
		/// </summary>
		/// <value>This property is not Nullable.</value>
		[Browsable(false)]
		[XmlIgnore]
		[Bindable(true)]
		public virtual LienHe MaLienHeSource
		{
			get
			{
				return entityData.MaLienHeSource;
			}
			set
			{
				// As with MaCanBoSource, no events fire and MaLienHe is left as it is.
				entityData.MaLienHeSource = value;
			}
		}
		
		#endregion 

		#region Source Foreign Key Property

		#endregion
	
		#region Methods
		
		/// <summary>
		///		Called by the <see cref="EntityManager"/> to interact with validation rules.
		/// </summary>
		protected override void AddValidationRules()
		{			
			// The limits 500 and 12 match the lengths given in the DataObjectField attributes of
			// NoiDung and MaCanBo.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("NoiDung", "Noi Dung", 500));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaCanBo", "Ma Can Bo", 12));
		}
		#endregion
		
		#region Table Meta Data
		/// <summary>
		/// 	Returns the name of the table in the database that the 
		///		relates to.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "GiaiDap";}
		}
		
		/// <summary>
		/// 	Returns a list of strings that specifies all the columns this entity
		/// 	relates to in a database.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// A new array is built on each read, so changing it does not affect later reads;
				// the order follows the property order.
				string[] tempString = new string[4];
				tempString[0]="MaLienHe";
				tempString[1]="NoiDung";
				tempString[2]="MaCanBo";
				tempString[3]="NgayCapNhat";
				return tempString;
			}
		}
		#endregion
		
		#region Events Code	
		
		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		[field: NonSerializedAttribute()]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Removes this instance from its parent collection when <see cref="IBindingList.CancelNew"/> is called for <see cref="TList&lt;Entity&gt;"/> in order
		///		to implment transacted bindings.
		/// </summary>
		public void OnCancelAddNew()
		{
			// Suppressed entities raise nothing; the handler is copied to a local so it cannot
			// become null between the check and the call.
			if (SuppressEntityEvents == false)
			{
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
			// Only the first BeginEdit takes a backup; nested calls while inTxn is true keep the
			// first snapshot, so CancelEdit rolls back to the state before the outermost edit.
			if (!inTxn)
			{
				this.backupData = entityData.Clone() as GiaiDapEntityData;
				this.inTxn = true;
			}
		}
		
		void IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// Swapping in the backup restores the values and the EntityState together.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;
				
				// When bindingIsNew is set, the cancelled row is also removed from its parent
				// list.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((GiaiDap)this);
					}
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;
				
				// When IsDirty is false, only the flags are reset and the state is kept.
				if (IsDirty)
				{
					if (this.bindingIsNew)
					{
						// A new binding row that was changed becomes Added.
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
						{
							this.EntityState = EntityState.Changed;
						}
					}
				}
				// Cleared on every path, so a later edit is not treated as a new row.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion
		
		//This supports the filter mechanism.  It is not browsable 
		[Browsable(false), XmlIgnore]		
		public override object ParentCollection
        {
            get
            {
                return this.parentCollection;
            }
            set
            {
                // The as cast turns any object that is not a TList<GiaiDap> into null.
                this.parentCollection = value as TList<GiaiDap>;
            }
        }

		#region Changed Event override

		/// <summary>
		/// Notifies the parent collection (IBindingList), if present, that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// No notice goes to the list while events are suppressed, while an edit is open, or
			// when there is no parent list.
			if (SuppressEntityEvents || inTxn || parentCollection == null)
			{
				return;
			}
			
			parentCollection.EntityChanged(this as GiaiDap);
		}
		#endregion
		
		
		#region Copy Members
		
		#region Clone methods
		
		/// <summary>
		/// Deep copies the current entity object to the specified target.
		/// </summary>
		/// <remarks>
		///		Please use this method judiciously, as it could incur severe performance penalty.
		/// </remarks>
		protected virtual GiaiDap Copy(IDictionary existingCopies)
		{
			// A null dictionary starts a new copy graph.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}
			GiaiDap copy = new GiaiDap();
			// This entity is registered before its links are copied, so a link that leads back
			// here reuses this copy instead of recursing without end; Hashtable keys are unique,
			// so this entity must not already be in the dictionary.
			existingCopies.Add(this, copy);
			// Events are off while the setters run, so the copy raises nothing and notifies no
			// parent list.
			copy.SuppressEntityEvents = true;
			copy.MaLienHe = this.MaLienHe;
			copy.NoiDung = this.NoiDung;
			copy.MaCanBo = this.MaCanBo;
			copy.NgayCapNhat = this.NgayCapNhat;
			// A link already copied in this graph is reused; otherwise it is copied with the same
			// dictionary, and a null link stays null.
			if (this.MaCanBoSource != null && existingCopies.Contains(this.MaCanBoSource))
                copy.MaCanBoSource = existingCopies[this.MaCanBoSource] as CanBo;
            else
                copy.MaCanBoSource = MakeCopyOf(this.MaCanBoSource, existingCopies) as CanBo;
            if (this.MaLienHeSource != null && existingCopies.Contains(this.MaLienHeSource))
                copy.MaLienHeSource = existingCopies[this.MaLienHeSource] as LienHe;
            else
                copy.MaLienHeSource = MakeCopyOf(this.MaLienHeSource, existingCopies) as LienHe;
			// The copy starts as Added, so the state is set last to make it report the source's
			// state.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Creates a deep copy of the current entity object.
		/// </summary>
		/// <returns>A new GiaiDap object.</returns>
		/// <remarks>
		///		Please use this method judiciously, as it could incur severe performance penalty.
		/// </remarks>
		public virtual GiaiDap Copy()
		{
			return this.Copy(null);
		}
		
		/// <summary>
		/// Implemented to support the ICloneable interface, 
		/// the method simply delegates to the <see cref="Copy()"/> method.
		/// </summary>
		/// <returns>A new GiaiDap object.</returns>
		public object Clone()
		{
			// Returns the same deep copy as Copy, typed as object.
			return this.Copy(null);
		}		
		
		/// <summary>
		/// Creates a deep copy of the current entity object.
		/// A dictionary of existingCopies are passed in to figure out if an object is already copied in order to avoid circular references.  This is part of the ICloneableEx implementation.
		/// </summary>
		/// <param name="existingCopies"></param>
		/// <returns>A new GiaiDap object.</returns>
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}

        #region Static Copy methods

        #region ENTITY SPECIFIC - MANUALLY ADDED

        /// <summary>
        /// Clone the array intelligently
        /// </summary>
        /// <param name="x">object to clone</param>
        /// <returns>cloned object</returns>
        public static object MakeCopyOf(object x)
        {
            // Null passes through as null.
            if(x == null)
            {
                return null;
            }

            if ( (x is ICloneable) )
            {

                return ((ICloneable) x).Clone();
            }
            

            // An object that cannot be cloned raises NotSupportedException rather than being
            // shared by reference.
            throw (new NotSupportedException("Object Does Not Implement the ICloneable Interface."));
        }

        /// <summary>
        /// Clone the array intelligently
        /// </summary>
        /// <param name="x">object to clone</param>
        /// <param name="existingCopies">existing copies</param>
        /// <returns>cloned object</returns>
        public static object MakeCopyOf(object x, IDictionary existingCopies)
        {
            if(x == null)
            {
                return null;
            }

            // ICloneableEx is tried first so the shared dictionary reaches the nested copy; plain
            // ICloneable copies with no dictionary.
            if (x is ICloneableEx)
            {
                return ((ICloneableEx) x).Clone(existingCopies);
            }
            if (x is ICloneable)
            {
                return ((ICloneable)x).Clone();
            }
                
            throw (new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface."));
        }
        
        #endregion
        #endregion

        #region DeepCopy methods    
        
        /// <summary>
        /// This method performs a deep copy of the current entity and returns it.
        /// </summary>
        /// <returns></returns>
        public virtual GiaiDap DeepCopy() 
        {
            // Delegates to EntityHelper.Clone rather than to Copy.
            return EntityHelper.Clone<GiaiDap>(this as GiaiDap);
        }

        #endregion

		#endregion
		#endregion
		#region ICanBeOriginal Members
		
		public override void CancelChanges()
		{
			IEditableObject obj = this as IEditableObject;
			// Any open binding edit is rolled back first, so inTxn and backupData are cleared.
			obj.CancelEdit(); //restore back to initial state
			
			this.entityData = null; //clear any data
			            
            //reload Original Data
			if (_originalData != null)
			{
				// A clone is used so later edits do not alter the stored original; with no
				// original, the data resets to empty fields in the Added state.
				this.entityData = (GiaiDapEntityData)_originalData.Clone();
			}else{
				this.entityData = new GiaiDapEntityData();
			} 
		}
		
		public override void AcceptChanges()
		{
			// The base runs first, so the snapshot below holds the values and state as they stand
			// after acceptance.
			base.AcceptChanges();
			_originalData = null; //clear out any lingering data
			// After this call the current data and the original are equal, so HasDataChanged
			// returns false until a setter runs.
			_originalData = (GiaiDapEntityData)entityData.Clone();
		}
		
		/// <summary>
		///  Is Property Changed
		/// </summary>
		/// <value></value>
		public bool IsPropertyChanged(GiaiDapColumn column)
		{
			// Compares against _originalData, which only AcceptChanges assigns; without it, or for
			// an unlisted column, it returns false.
			if (_originalData == null) return false;
			switch(column)
			{
				case GiaiDapColumn.MaLienHe:
					return entityData.MaLienHe != _originalData.MaLienHe;
				case GiaiDapColumn.NoiDung:
					return entityData.NoiDung != _originalData.NoiDung;
				case GiaiDapColumn.MaCanBo:
					return entityData.MaCanBo != _originalData.MaCanBo;
				case GiaiDapColumn.NgayCapNhat:
					return entityData.NgayCapNhat != _originalData.NgayCapNhat;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Has Data Changed
		/// </summary>
		/// <returns>returns a boolean value</returns>
		public bool HasDataChanged()
		{
			bool hasDataChanged = false;
	
			// Each line ORs in one column, and once the result is true the later comparisons are
			// skipped.
			if (_originalData == null) return hasDataChanged;
			hasDataChanged = hasDataChanged || (entityData.MaLienHe != _originalData.MaLienHe);
			hasDataChanged = hasDataChanged || (entityData.NoiDung != _originalData.NoiDung);
			hasDataChanged = hasDataChanged || (entityData.MaCanBo != _originalData.MaCanBo);
			hasDataChanged = hasDataChanged || (entityData.NgayCapNhat != _originalData.NgayCapNhat);
			
			return hasDataChanged;
		}
		
		/// <summary>
		/// Returns a strongly typed GiaiDapBase entity which represents the original state of the entity.
		/// </summary>
		public GiaiDap GetOriginalEntity()
		{
			// With a snapshot, a new entity is built from its NoiDung, MaCanBo and NgayCapNhat;
			// without one, a deep copy of the current entity is returned.
			if (null != _originalData)
				return GiaiDap.CreateGiaiDap(_originalData.NoiDung, _originalData.MaCanBo, _originalData.NgayCapNhat);
			else
				return (GiaiDap)this.Clone();
		}
		#endregion
		#region Comparison Members
		
		/// <summary>
		/// 	Inherited from object.Equals
		/// </summary>
		/// <param name="Object1">The object to compare</param>
		/// <returns>
		///		<c>true</c> if the current instance is equal to the obj parameter; aturn otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object Object1) 
		{
			// Null, DBNull and objects that are not GiaiDapBase compare unequal; anything else
			// goes to ValueEquals.
			return(Object1 != null && Object1 != System.DBNull.Value && Object1 is GiaiDapBase)? GiaiDapBase.ValueEquals(this, (GiaiDapBase) Object1):false;
		}
		
		/// <summary>
		/// 	Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>
		/// 	A hash code for the current <see cref="object"/>.
		///	</returns>
		public override int GetHashCode()
		{
			// XORs the hashes of the four fields, hashing null strings as empty ones, so values
			// that ValueEquals counts equal give equal hashes.
			return MaLienHe.GetHashCode()^(this.NoiDung == null ? string.Empty : this.NoiDung.ToString()).GetHashCode()^(this.MaCanBo == null ? string.Empty : this.MaCanBo.ToString()).GetHashCode()^NgayCapNhat.GetHashCode();
		}
		
		/// <summary>
		/// 	Inherited from object.Equals
		/// </summary>
		/// <param name="toObject"><see cref="GiaiDapBase"/> object to compare.</param>
		/// <returns>
		///		<c>true</c> if the current instance is equal to the obj parameter; aturn otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(GiaiDapBase toObject) 
		{
			if (toObject == null)
			{
				return false;
			}			
			return GiaiDapBase.ValueEquals(this, toObject);
		}

		/// <summary>
		/// 	Compares if the GiaiDapBase objects have the same values.		
		/// </summary>
		/// <param name="Object1">First object to compare.</param>
		/// <param name="Object2">Second object to compare.</param>
		/// <returns>
		///		<c>true</c> if the current instance is equal to the obj parameter; aturn otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(GiaiDapBase Object1, GiaiDapBase Object2)
		{
			// Two nulls are equal; exactly one null is unequal.
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			else if (Object1 == null ^ Object2 == null)
			{
				 return false;
			}
			
			// Every field is checked even after a mismatch; only the four values count, not the
			// linked objects or the EntityState.
			bool equal = true;
			if (Object1.MaLienHe != Object2.MaLienHe)
			{
				equal = false;
			}
			// Two null strings count as equal, while one null and one non-null differ.
			if ((Object1.NoiDung != null) && (Object2.NoiDung != null))
			{
				if (Object1.NoiDung != Object2.NoiDung)
				{
					equal = false;
				}
			}
			else if ((Object1.NoiDung == null) ^ (Object2.NoiDung == null))
			{
				equal = false;
			}

			if ((Object1.MaCanBo != null) && (Object2.MaCanBo != null))
			{
				if (Object1.MaCanBo != Object2.MaCanBo)
				{
					equal = false;
				}
			}
			else if ((Object1.MaCanBo == null) ^ (Object2.MaCanBo == null))
			{
				equal = false;
			}
			if (Object1.NgayCapNhat != Object2.NgayCapNhat)
			{
				equal = false;
			}
			return equal;
		}
		
		#endregion

        [Browsable(false), XmlIgnore, SoapIgnore]
        public System.ComponentModel.ISite Site
        {
            get { return _site; }
            set { _site = value; }
        }

		/// <summary>
        /// Occurs when the data portal disposes an entity.
		/// </summary>
        [field: NonSerialized]
        public event System.EventHandler Disposed;
		
		/// <summary>
		/// 	Releases the resources used by this GiaiDapBase object, prior to reclamation by the garbage collector.
		/// </summary>
		public virtual void Dispose() 
		{
			// The parent link is dropped before the Disposed event is raised.
			this.parentCollection = null;
			// Dispose this object's custom fields and properties.
			Dispose(true);
			
			// No finalizer needs to run after an explicit Dispose.
			GC.SuppressFinalize(this);	
		}

		/// <summary>
		/// Dispose this object's custom fields and properties.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Free other state (managed objects).
			// If this call comes from Dispose() (disposing == true), then also free any other owned objects -- since we are not relying on the finalizer.
			if (disposing)
			{
				// Let the world know that this object is being disposed.
				EventHandler handler = Disposed;
				// Disposed is raised only on the Dispose() path, where disposing is true.
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#region Private Stuff

	
		/// <summary>
		/// Created on the first read of EntityId.
		/// </summary>
		private GiaiDapKey _entityId;
		#endregion
		
		#region Entity Key Member
		[XmlIgnore]
		public virtual GiaiDapKey EntityId
		{		
			get 
			{ 
				// The key is built lazily from this entity and copies MaLienHe at that moment.
				if (_entityId == null)
					_entityId = new GiaiDapKey(this);
				
				return _entityId; 
			}
			set
			{
				// An assigned key is tied back to this entity, so later changes to the key's
				// MaLienHe reach it; assigning null clears the key, and the next read builds a
				// fresh one.
				if (value != null)
				{
					value.Entity = this;
				}
				_entityId = value;
			}
		}
		#endregion
		
		#region Public Properties
		
		/// <summary>
		/// Gets or sets the <see cref="EntityState"/> of this entity instance.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override EntityState EntityState
		{		
			get
			{ 
				// The state is stored in entityData, so it rolls back with the data.
				return entityData.EntityState; 
			}
			
			set
			{
				entityData.EntityState = value;
			}
		}

		private System.ComponentModel.ISite _site = null;

		
	
		/// <summary>
		/// Returns a tracking key that can be used to track this instance by the <see cref="EntityManager"/>'s <see cref="TrackingMode.AllMode"/>.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{	
				// Built once from the type name and key joined by a pipe; for example, MaLienHe 42
				// gives GiaiDap|42. The key is not rebuilt if MaLienHe changes later.
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("GiaiDap").Append("|").Append( this.MaLienHe.ToString()).ToString();
				return entityTrackingKey; 
			}
			set
			{ 
				// A null assignment is ignored and the current key is kept.
				if (value != null)
					entityTrackingKey = value; 
			}
		}
		#endregion
				
		#region String Conversion Method
		/// <summary>
		/// 	Inherited from object.ToString, this method has been overridden to display the object type, and property name and values.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="object"/>.
		///	</returns>
		public override string ToString()
		{
			// Argument 5 is the runtime type, 4 the line break, and 6 an error line that appears
			// only when Error is non-empty; null strings print as empty. The output is the type
			// name followed by one line each for MaLienHe, NoiDung, MaCanBo and NgayCapNhat.
			return string.Format(CultureInfo.InvariantCulture, "{5}{4}- MaLienHe: {0}{4}- NoiDung: {1}{4}- MaCanBo: {2}{4}- NgayCapNhat: {3}{4}{6}", MaLienHe, NoiDung == null ? string.Empty : this.NoiDung.ToString(), MaCanBo == null ? string.Empty : this.MaCanBo.ToString(), NgayCapNhat, Environment.NewLine, this.GetType(), Error.Length == 0 ? string.Empty : String.Format("- Error: {0}\n", Error));
		}
		
		
		#endregion
		
		#region ICloneable Members
		
		/// <summary>
		/// Internal class that supports the data it takes to backup an entity.
		/// </summary>
		[Serializable()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class GiaiDapEntityData : ICloneable, ICloneableEx
		{
			/// <summary>
			/// New data starts as Added.
			/// </summary>
			EntityState currentEntityState = EntityState.Added;
			
			/// <summary>
			///		/// </summary>
			public int MaLienHe;
			/// <summary>
			///		/// </summary>
			public string NoiDung = null;
			/// <summary>
			///		/// </summary>
			public string MaCanBo = null;
			/// <summary>
			///		/// </summary>
			public System.DateTime NgayCapNhat = DateTime.MinValue;
			 
			/// <summary>
			/// Represents the parent list for this entity if any.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public virtual CanBo MaCanBoSource
			{
				get { return _maCanBoSource; }
				set { _maCanBoSource = value; }
			}
			
			/// <summary>
			/// Represents the parent list for this entity if any.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public virtual LienHe MaLienHeSource
			{
				get { return _maLienHeSource; }
				set { _maLienHeSource = value; }
			}

			CanBo _maCanBoSource = null;
			LienHe _maLienHeSource = null;
			
			/// <summary>
			/// Supports the ICloneable interface.
			/// </summary>
			/// <returns>Simply calls the Copy method.</returns>
			public object Clone()
			{
				// Linked objects are copied with the one-argument MakeCopyOf, so no dictionary is
				// shared and each call copies them afresh.
				GiaiDapEntityData theClone = new GiaiDapEntityData();
				theClone.MaLienHe = this.MaLienHe;
				theClone.NoiDung = this.NoiDung;
				theClone.MaCanBo = this.MaCanBo;
				theClone.NgayCapNhat = this.NgayCapNhat;
				if (MaCanBoSource != null)
                    theClone.MaCanBoSource = QLTB.Entities.GiaiDapBase.MakeCopyOf(this.MaCanBoSource) as CanBo;
                if (MaLienHeSource != null)
                    theClone.MaLienHeSource = QLTB.Entities.GiaiDapBase.MakeCopyOf(this.MaLienHeSource) as LienHe;
                // The state is copied last, so the clone keeps the source's state instead of its
                // default Added.
                theClone.EntityState = this.EntityState;
				return theClone;
			}
			
			/// <summary>
			/// ICloneableEx Members
			/// </summary>
			/// <param name="existingCopies"></param>
			/// <returns></returns>
			public object Clone(IDictionary existingCopies)
			{
				// Follows the same steps as GiaiDapBase.Copy: a link already in the dictionary is
				// reused, and otherwise it is copied with the same dictionary. Unlike Copy, this
				// object is not added to the dictionary.
				if (existingCopies == null)
					existingCopies = new Hashtable();
				GiaiDapEntityData theClone = new GiaiDapEntityData();
				theClone.MaLienHe = this.MaLienHe;
				theClone.NoiDung = this.NoiDung;
				theClone.MaCanBo = this.MaCanBo;
				theClone.NgayCapNhat = this.NgayCapNhat;
				if (this.MaCanBoSource != null && existingCopies.Contains(this.MaCanBoSource))
                    theClone.MaCanBoSource = existingCopies[this.MaCanBoSource] as CanBo;
                else
                    theClone.MaCanBoSource = GiaiDapBase.MakeCopyOf(this.MaCanBoSource, existingCopies) as CanBo;
                if (this.MaLienHeSource != null && existingCopies.Contains(this.MaLienHeSource))
                    theClone.MaLienHeSource = existingCopies[this.MaLienHeSource] as LienHe;
                else
                    theClone.MaLienHeSource = GiaiDapBase.MakeCopyOf(this.MaLienHeSource, existingCopies) as LienHe;
                theClone.EntityState = this.EntityState;
				return theClone;
			}
			
			/// <summary>
			/// The current <see cref="EntityState"/> for this entity.
			/// </summary>
			[Browsable(false), XmlIgnore]
			public EntityState EntityState
			{
				get{return currentEntityState;}
				set{currentEntityState = value;}
			}
		}


        /// <summary>
        /// True between the first BeginEdit and the matching EndEdit or CancelEdit.
        /// </summary>
        private bool inTxn = false;
        #endregion Backup Data Entity
		
		#region AddOns
		#region OnColumnChanged Methods
		
		/// <summary>
		/// Using two events instead of one is done to avoid forcing a technical client to cancel changes unrelated to their problem domain.
		/// </summary>
		public virtual void OnColumnChanging(GiaiDapColumn column)
		{
			// This overload raises the event with a null value.
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		public virtual void OnColumnChanged(GiaiDapColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Using two events instead of one is done to avoid forcing a technical client to cancel changes unrelated
		///		to their problem domain.
		/// </summary>
		public virtual void OnColumnChanging(GiaiDapColumn column, object value)
		{
			// Before a change to a tracked record that is not Added, the EntityManager stops
			// tracking it by its tracking key when TrackChangedEntities is off.
			if ((IsEntityTracked && EntityState != EntityState.Added) && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

            // Suppressed entities raise no ColumnChanging event, though the tracking step above
            // still runs.
            if (SuppressEntityEvents == false)
            {
                GiaiDapEventHandler handler = ColumnChanging;
				if (null != handler) 
					handler(this,new GiaiDapEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Called when [column changed].
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public virtual void OnColumnChanged(GiaiDapColumn column, object value)
		{
            if (SuppressEntityEvents == false)
            {
                GiaiDapEventHandler handler = ColumnChanged;
                if (null != handler) 
                    handler(this, new GiaiDapEventArgs(column, value));

				// The parent list is notified after the ColumnChanged handlers, and only when
				// events are not suppressed.
				OnEntityChanged();
            }
		}

		#endregion
 
        
		#endregion
	}
	#endregion

	#region GiaiDap Class
	/// <summary>
	/// Strongly-typed collection for the <see cref="GiaiDap"/> class.
	/// </summary>
	[System.Serializable()]
	[System.CLSCompliant(true)]
	public class GiaiDap : GiaiDapBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDap"/> class.
		/// </summary>
		public GiaiDap() : base() 
		{}
        #endregion
	}
	#endregion
}
