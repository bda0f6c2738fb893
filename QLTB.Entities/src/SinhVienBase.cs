/*
 * Holds one student record's values in a private nested data object. Its setters skip unchanged
 * values, raise changing and changed notifications, and move the state from Unchanged to Changed.
 * A snapshot taken by AcceptChanges is the baseline that CancelChanges, IsPropertyChanged,
 * HasDataChanged and GetOriginalEntity read. BeginEdit, CancelEdit and EndEdit keep a separate
 * backup for a single data-binding edit. Copy passes a map of already-copied objects down to the
 * linked grade-sheet list, and equality and hashing compare the three column values.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using System.Runtime.Serialization;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// This class is the base class for the SinhVien and SinhVienFullEntity.
	/// It is an automatically generated class and provides data properties with related
	/// event, data and helper methods.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract partial class SinhVienBase : EntityBase, ISinhVien, IEntityId<SinhVienKey>, IEntity, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, ICloneableEx
	{
		#region Variable Declarations

		/// <summary>
		/// The live values, including EntityState. CancelEdit and CancelChanges replace this whole
		/// object, so a reference to it held elsewhere goes stale.
		/// </summary>
		private SinhVienEntityData entityData;
		/// <summary>
		/// Baseline snapshot set by AcceptChanges. While it is null, CancelChanges resets to a
		/// blank record and GetOriginalEntity falls back to a copy.
		/// </summary>
		private SinhVienEntityData _originalData;
		/// <summary>
		/// Copy taken by the first BeginEdit and restored by CancelEdit; it is null whenever no
		/// edit is open.
		/// </summary>
		private SinhVienEntityData backupData = null;
		
		/// <summary>
		/// Built on first read from the student code and kept afterwards, even if the code later
		/// changes.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. It stops a repeated BeginEdit from
		/// overwriting the backup and holds back parent-collection notifications.
		/// </summary>
		private bool inTxn = false; 

		// parent collection of type 'TList<SinhVien>'
		[NonSerialized]
		private TList<SinhVien> parentCollection;

		/// <summary>
		/// Created on first read of EntityId and kept in step by the MaSinhVien setter.
		/// </summary>
		private SinhVienKey _entityId;

		/// <summary>
		/// Only stored and returned through Site for IComponent; nothing else in this class reads
		/// it.
		/// </summary>
		private System.ComponentModel.ISite _site = null;
		#endregion

		#region Constructors

		#region Default Constructor

		/// <summary>
		/// Default Constructor
		/// </summary>
		public SinhVienBase()
		{
			// New SinhVienEntityData object
			entityData = new SinhVienEntityData();
			backupData = null;

		}

		/// <summary>
		/// Constructor that sets all the entity's values.
		/// </summary>
		/// <param name="_maSinhVien">The student code.</param>
		/// <param name="_hoTen">The full name.</param>
		/// <param name="_ngayCapNhat">The last update date.</param>
		public SinhVienBase(string _maSinhVien, string _hoTen, System.DateTime _ngayCapNhat)
		{
			entityData = new SinhVienEntityData();
			backupData = null;

			// Assigning through the properties runs the change notifications and updates EntityId.
			// A fresh data object starts in Added, so the Unchanged-to-Changed step does not fire
			// here.
			this.MaSinhVien = _maSinhVien;
			this.HoTen = _hoTen;
			this.NgayCapNhat = _ngayCapNhat;
		}
	
		#endregion
	
		#region Static Factory methods
		
		/// <summary>
		/// Creates a new <see cref="SinhVien"/> object.
		/// </summary>
		/// <param name="_maSinhVien">This property supports the QLTB.Entities infrastructure and is not intended to be used directly from your code. </param>
		/// <param name="_hoTen">This property supports the QLTB.Entities infrastructure and is not intended to be used directly from your code. </param>
		/// <param name="_ngayCapNhat">This property supports the QLTB.Entities infrastructure and is not intended to be used directly from your code. </param>
		/// <returns>An instance of the <see cref="SinhVien"/> class.</returns>
		public static SinhVien CreateSinhVien(string _maSinhVien, string _hoTen, System.DateTime _ngayCapNhat)
		{
			// The setters run on a new entity whose data starts in Added, so the result is Added.
			// For example, CreateSinhVien("SV01", "A", d) returns an Added entity holding those
			// three values.
			SinhVien newSinhVien = new SinhVien();
			newSinhVien.MaSinhVien = _maSinhVien;
			newSinhVien.HoTen = _hoTen;
			newSinhVien.NgayCapNhat = _ngayCapNhat;

			return newSinhVien;
		}


		#endregion

		#endregion  // End of Constructors

		#region Public Properties
		
		#region MaSinhVien
		/// <summary>
		/// This property Gets or Sets the MaSinhVien property in the SinhVien table.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(true, false, false, 15)]
		public virtual System.String MaSinhVien
		{
			get { return entityData.MaSinhVien; }
			set
			{
				// Setting the same value returns before any event or state change, so an Unchanged
				// entity stays Unchanged.
				if (entityData.MaSinhVien == value)
					return;

				// Raised before the write and given the old value, so handlers still see the
				// previous code.
				OnColumnChanging(SinhVienColumn.MaSinhVien, entityData.MaSinhVien);
				entityData.MaSinhVien = value;
                // Keeps the key object's code equal to the entity's code; reading EntityId here
                // creates the key if none exists yet.
                EntityId.MaSinhVien = value;

                // Only Unchanged becomes Changed. Added stays Added, so a never-saved record is
                // not turned into a modified one, and any other state is left as is.
                if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				// Unlike the changing notification, this one carries the new value.
				OnColumnChanged(SinhVienColumn.MaSinhVien, entityData.MaSinhVien);
				OnPropertyChanged("MaSinhVien");
			}
		}
			
		/// <summary>
		/// This property Gets or Sets the Original Value for the MaSinhVien property.
		/// <para>
		/// <c>string value = obj.OriginalMaSinhVien;</c>
		/// </para>
		/// <para>This type is <see cref="System.String"/>.</para>
		/// </summary>
		/// <value>This property enables you to read the original value that is stored within the database.
		/// Use this property when you are updating or deleting entities. Setting this property is not recommended.</value>
		[Browsable(false)]
		public virtual System.String OriginalMaSinhVien
		{
			// The MaSinhVien setter never writes this value; only this setter, Clone and Copy set
			// it.
			get { return entityData.OriginalMaSinhVien; }
			set { entityData.OriginalMaSinhVien = value;}
		}
	
		#endregion
		
		#region HoTen
		/// <summary>
		/// This property Gets or Sets the HoTen property in the SinhVien table.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, true, 100)]
		public virtual System.String HoTen
		{
			get { return entityData.HoTen; }
			set
			{
				// The name may be null. String equality is by value and treats two nulls as equal,
				// so assigning null to a null name does nothing.
				if (entityData.HoTen == value)
					return;

				OnColumnChanging(SinhVienColumn.HoTen, entityData.HoTen);
				entityData.HoTen = value;

                if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(SinhVienColumn.HoTen, entityData.HoTen);
				OnPropertyChanged("HoTen");
			}
		}
	
		#endregion
		
		#region NgayCapNhat
		/// <summary>
		/// This property Gets or Sets the NgayCapNhat property in the SinhVien table.
		/// </summary>
		/// <value>This type is <see cref="System.DateTime"/>.</value>
		[Description("")]
		[Bindable(BindableSupport.Yes)]
		[DataObjectField(false, false, false)]
		public virtual System.DateTime NgayCapNhat
		{
			get { return entityData.NgayCapNhat; }
			set
			{
				// DateTime equality compares ticks only, so a value that differs only in Kind
				// counts as unchanged and is not stored.
				if (entityData.NgayCapNhat == value)
					return;

				OnColumnChanging(SinhVienColumn.NgayCapNhat, entityData.NgayCapNhat);
				entityData.NgayCapNhat = value;

                if (this.EntityState == EntityState.Unchanged)
					this.EntityState = EntityState.Changed;

				OnColumnChanged(SinhVienColumn.NgayCapNhat, entityData.NgayCapNhat);
				OnPropertyChanged("NgayCapNhat");
			}
		}
	
		#endregion
		
		#region BangDiemCollection	
		/// <summary>
		/// This property Gets or Sets the collection of related <see cref="BangDiem"/> entities.
		/// </summary>
		/// <value>This type is <see cref="TList&lt;BangDiem&gt;"/>.</value>
		[Bindable(BindableSupport.Yes)]
		public virtual TList<BangDiem> BangDiemCollection
		{
			// The data object creates an empty list on first read, so this never returns null.
			// Storing null just makes the next read create a new empty list.
			get { return entityData.BangDiemCollection; }
			set { entityData.BangDiemCollection = value; }
		}
		#endregion
		
		#endregion

		#region Validation
		/// <summary>
		/// Called when Self validation is being executed
		/// </summary>
		protected override void AddValidationRules()
		{
			// The rules match the column metadata: the code is required and at most 15 characters,
			// and the name is optional and at most 100. A 16-character code fails the second rule.
			ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaSinhVien", "Ma Sinh Vien"));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaSinhVien", "Ma Sinh Vien", 15));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HoTen", "Ho Ten", 100));
		}
		#endregion


		#region Source Table Meta Data

		/// <summary>
		/// Provides the table name of the current entity.
		/// read-only.
		/// </summary>
		/// <value>This type is <see cref="System.String"/>.</value>
		[Browsable(false)]
		[XmlIgnore]
		public override string TableName
		{
			get { return "SinhVien"; }
		}

		/// <summary>
		/// Provides the column names of the underlying data source.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
            // A new array is returned on each call, so a caller that changes it affects no one
            // else.
            get { return new string[] {"MaSinhVien", "HoTen", "NgayCapNhat"}; }
		}

		#endregion  // End of Source Table Meta Data
		
		#region Entity Events (code added to AddNew Record event)

		/// <summary>
		/// Occurs before a new row is added.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			CancelAddNewEventHandler handler;
			// Nothing is raised while SuppressEntityEvents is set, for example while Copy fills a
			// new entity.
			if (!SuppressEntityEvents)
			{
				// Reading the delegate into a local first means a handler removed between the null
				// check and the call cannot cause a null call.
				handler = CancelAddNew;
				if (null != handler)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Represents the method that will handle the <see cref="CancelAddNew" /> event of a <see cref="SinhVien" />.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);

		#endregion	//End of Entity Events

		#region IEditableObject Members

		void IEditableObject.BeginEdit()
		{
			// Only the first BeginEdit takes a backup. A later call while the edit is still open
			// would otherwise overwrite it with values that were already edited.
			if (!inTxn)
			{
				// The clone copies the grade-sheet list only if one has been created.
				backupData = entityData.Clone() as SinhVienEntityData;
				inTxn = true;
			}

		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				// Swapping the data object back restores the values and EntityState together, and
				// it raises no property-change events.
				entityData = backupData;
				backupData = null;
				inTxn = false;

				// A row still flagged as new from binding is taken out of its owning list, which
				// undoes the add-new.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
						parentCollection.Remove((SinhVien) this);
				}

			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				// Only a dirty entity changes state; one that is not dirty keeps its state.
				if (this.IsDirty)
				{
					// if this is a new row and we are still referencing provider's 
					// default values then change state to Added
					if (this.bindingIsNew)
					{
						// A new binding row that was edited becomes Added and stops being treated
						// as new.
						this.EntityState = Entities.EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						//set to modified only if state is unchanged
						if (this.EntityState == EntityState.Unchanged)
							this.EntityState = EntityState.Changed;
					}
				}
				// Cleared in every case, so a later CancelEdit never removes a row whose edit was
				// already ended.
				this.bindingIsNew = false;

				inTxn = false;
			}
		}

		#endregion

		#region ICloneable

		#region Copy

		/// <summary>
		/// Returns a new typed <see cref="SinhVien"/> entity which is a deep copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">Used for internal management of copied entities</param>
		/// <returns>A deep copy of the <see cref="SinhVien"/> object.</returns>
		protected virtual SinhVien Copy(IDictionary existingCopies)
		{
			// Top-level calls pass null, so a new map is made here and then shared with every
			// nested copy.
			if(null == existingCopies)
			{
				existingCopies = new Hashtable();
			}
			SinhVien newSinhVien = new SinhVien();
			// The pair is registered before the children are copied, so nested copies receive a
			// map that already holds this entity. A Hashtable key uses the overridden value-based
			// Equals and GetHashCode, so Add throws if an entity with equal values is already in
			// the map.
			existingCopies.Add(this, newSinhVien);
			
			// Suppressing events keeps the setters below from raising notifications or reaching a
			// parent collection.
			newSinhVien.SuppressEntityEvents = true;
			newSinhVien.MaSinhVien = MaSinhVien;
			// Copied explicitly because the MaSinhVien setter leaves the original code untouched.
			newSinhVien.OriginalMaSinhVien = OriginalMaSinhVien;
			newSinhVien.HoTen = HoTen;
			newSinhVien.NgayCapNhat = NgayCapNhat;
			newSinhVien.BangDiemCollection = (TList<BangDiem>) MakeCopyOf(BangDiemCollection, existingCopies);
			// Set after the values, so the copy ends with the source's state. The copy's own
			// _originalData stays null until it gets its own AcceptChanges.
			newSinhVien.EntityState = this.EntityState;
			newSinhVien.SuppressEntityEvents = false;

			
			return newSinhVien;
		}

		/// <summary>
		/// Returns a new typed instance of the EntityBase-derived class (required implementation by ICloneable).
		/// </summary>
		/// <returns>A copy of this instance</returns>
		public virtual SinhVien Copy()
		{
			// Same as Clone, but typed, and each call starts with a fresh copy map.
			return Copy((IDictionary) null);
		}
		
		/// <summary>
		/// Implementation of the Clone method for the ICloneable interface.
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public object Clone()
		{
			return Copy((IDictionary) null);
		}

		#endregion
		
		#region Clone

		/// <summary>
		/// Used internally for deep copies of an object.
		/// <para>Implementation of the Clone method for the ICloneableEx interface. Used internally for creating
		/// deep copies of an object.</para>
		/// </summary>
		/// <returns>A copy of the object.</returns>
		public object Clone(IDictionary existingCopies)
		{			
			return Copy(existingCopies);
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Convenience method that determines how to most effectively clone a given object
		/// </summary>
		/// <param name="x">The object to copy</param>
		/// <returns>A copy of the given object</returns>
		public static object MakeCopyOf(object x)
		{
			// This overload uses plain ICloneable only and passes no map. Null gives null, and any
			// other type throws NotSupportedException.
			if (x == null)
				return null;
			
			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
		/// <summary>
		/// Convenience method simplifies cloning of objects that may or may not support cloning or deep copying
		/// </summary>
		/// <param name="x">Some Object</param>
		/// <param name="existingCopies">Internal use for tracking deep copies if necessary</param>
		/// <returns>A copy of the given object</returns>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;

			// ICloneableEx is preferred so the shared map reaches nested objects; plain Clone is
			// the fallback, and it runs without the map.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		
		#endregion

		#region DeepCopy

		/// <summary>
		/// Implements deep copy through the serlialize/deserialize mirroring technique.  
		/// <para>Classes marked with Serializable must beginning at the top most
		/// parent.</para>
		/// </summary>
		/// <returns>The new deep copy of the <see cref="SinhVien"/> instance</returns>
		/// <exception cref="SerializationException">A SerializationException should be 
		/// thrown when an object, and any other object that the object can reach via
		/// its public and private members, cannot be serialized because it does not
		/// provide a public parameterless constructor.</exception>
		/// <exception cref="InvalidCastException">An InvalidCastException is thrown when
		/// the object in the stream is not compatible with the object being assigned to
		/// because the object in the stream or one of the objects that the object can
		/// reach via its public and private members has been versioned differently and
		/// does not provide the serialization constructor.</exception>
		/// <exception cref="MissingMethodException">A MissingMethodException is thrown when
		/// the object does not contain a Serialization Constructor.</exception>
		/// <seealso cref="EntityHelper.Clone"/>
		public virtual SinhVien DeepCopy()
		{
			// Unlike Copy, this hands the whole entity to EntityHelper.Clone.
			return EntityHelper.Clone(this as SinhVien);
		}

		#endregion
		
		#endregion  // End of ICloneable

		#region Data change methods

		/// <summary>
		/// Cancels all pending changes
		/// </summary>
		public override void CancelChanges()
		{
			IEditableObject me = this as IEditableObject;
			// Any open edit is closed first so inTxn and backupData are cleared; the data is then
			// replaced whatever the edit restored.
			me.CancelEdit();
			
			entityData = null;				
			
			// There may not be an original to revert to 
			// if the object was never persisted
			if (_originalData != null)
			{		
				// revert back to orignial data
				entityData = _originalData.Clone() as SinhVienEntityData;
			}
			else
			{
				// object was new and never saved, reset
				entityData = new SinhVienEntityData();
			}
		}		

		/// <summary>
		/// Accepts all changes
		/// </summary>
		public override void AcceptChanges()
		{
			//handle supporting collections		
			base.AcceptChanges();

			//discard original data
			_originalData = null;
			// Stored as a clone, so later writes through the setters leave this baseline intact.
			_originalData = entityData.Clone() as SinhVienEntityData;
		}
				
		/// <summary>		
		/// Checks if a named property has been modified
		/// </summary>
		/// <param name="column"><see cref="SinhVienColumn"/></param>
		/// <returns>Returns true if the property is changed from it's original value, false otherwise.</returns>
		public bool IsPropertyChanged(SinhVienColumn column)
		{
			// Returns false until AcceptChanges has taken the _originalData snapshot.
			if (_originalData == null) return false;
			switch(column)
			{
				// String and DateTime comparisons are by value. For example, "SV01" against a
				// baseline of "SV02" gives true.
				case SinhVienColumn.MaSinhVien: return entityData.MaSinhVien != _originalData.MaSinhVien;
				case SinhVienColumn.HoTen: return entityData.HoTen != _originalData.HoTen;
				case SinhVienColumn.NgayCapNhat: return entityData.NgayCapNhat != _originalData.NgayCapNhat;
				default:
					// Any column not listed reports no change.
					return false;
			}
		}
		
		/// <summary>
		/// Indicates if the current object's property data has been modified.  
		/// Only the base entity is considered as being self-dirty... potential
		/// supporting collections and related one-to-one objects are not taken into account.
		/// </summary>
		/// <returns>Returns true if the property data in the current object is different than the current object's original data</returns>
		public bool HasDataChanged()
		{
			// Like IsPropertyChanged, false without a snapshot. Once one column differs, the
			// comparisons after it are skipped.
			bool baseResult = false;
			if (_originalData == null) return baseResult;
			
			baseResult = baseResult || (entityData.MaSinhVien != _originalData.MaSinhVien);
			baseResult = baseResult || (entityData.HoTen != _originalData.HoTen);
			baseResult = baseResult || (entityData.NgayCapNhat != _originalData.NgayCapNhat);
		
			return baseResult ;
		}
		
		/// <summary>
		/// Gets the original entity.
		/// </summary>
		/// <returns>A ShallowCopy of the original entity</returns>
		public SinhVien GetOriginalEntity()
		{
			// With a snapshot, the factory builds a new entity from its three values only: no
			// grade sheets, and the state is Added. Without one, a full Copy of the current
			// entity, including its list and state, is returned.
			if (_originalData != null)
				return CreateSinhVien(_originalData.MaSinhVien, _originalData.HoTen, _originalData.NgayCapNhat);
			else
				return this.Clone() as SinhVien;
		}

		#endregion
		
		#region ValueEquals & GetHashCode & ToString

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		/// <param name="Object1">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param>
		/// <returns><c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, <c>false</c>.</returns>
		public override bool Equals(object Object1)
		{
			// DBNull and any object not derived from SinhVienBase compare unequal. The runtime
			// types of the two objects are not compared.
			if (Object1 != null && Object1 != DBNull.Value && Object1 is SinhVienBase)
				return ValueEquals(this, (SinhVienBase) Object1);
			else
				return false;
		}

		/// <summary>
		/// Provides a hash function for the current <see cref="System.Object"/>.
		/// </summary>
		/// <returns>An <see cref="System.Int32"/> hash value.</returns>
		public override int GetHashCode()
		{
			// The three hashes are XORed, and a null code or name hashes like an empty one. The hash
			// follows mutable properties, so changing a value while the entity is a hash key
			// changes where it files.
			return ((MaSinhVien == null) ? String.Empty : MaSinhVien).GetHashCode() ^ (((HoTen == null) ? String.Empty : HoTen.ToString()).GetHashCode()) ^ NgayCapNhat.GetHashCode();
		}

		/// <summary>
		/// Determines wheather the specified <see cref="System.Object"/> is equal to the current Business Entity <see cref="SinhVien"/>.
		/// </summary>
		/// <param name="toObject">The <see cref="System.Object"/> to compare.</param>
		/// <returns>
		/// <c>true</c> if equals the specified <see cref="System.Object"/> is the current Business Entity <see cref="SinhVien"/>; otherwise, <c>false</c>.
		/// </returns>
		public virtual bool Equals(SinhVienBase toObject)
		{
			if (toObject == null)
				return false;

			return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Determines whether the specified <see cref="SinhVienBase"/> instances are considered equal.
		/// </summary>
		/// <param name="Object1">The first <see cref="SinhVienBase"/> to compare.</param>
		/// <param name="Object2">The second <see cref="SinhVienBase"/> to compare. </param>
		/// <returns>
		/// 	<c>true</c> if equals; otherwise, <c>false</c>.
		/// </returns>
		public static bool ValueEquals(SinhVienBase Object1, SinhVienBase Object2)
		{
			// both are null
			if (Object1 == null && Object2 == null)
				return true;
			// one or the other is null, but not both
			if ((Object1 == null) ^ (Object2 == null))
				return false;

            bool equal = true;
			// Every column is checked with no early exit. For example, codes "SV01" and "SV01"
			// with names "A" and null give false at the name check.
			if (Object1.MaSinhVien != Object2.MaSinhVien)
				equal = false;
			if ((Object1.HoTen != null) && (Object2.HoTen != null))
			{
				if (Object1.HoTen != Object2.HoTen)
					equal = false;
			}
			else if ((Object1.HoTen == null) ^ (Object2.HoTen == null))
			{
				equal = false;
			}
			// Ticks only, as in the setter, so values that differ only in Kind are equal.
			if (Object1.NgayCapNhat != Object2.NgayCapNhat)
				equal = false;

            return equal;
		}

		/// <summary>
		/// Property to provide access to the Console Display string
		/// </summary>
		public override string ToString()
		{
            // The type name comes first ({4}), then one line per column separated by
            // Environment.NewLine ({3}). The error line ({5}) appears only when Error is
            // non-empty.
            return string.Format(CultureInfo.InvariantCulture, 
				"{4}{3}- MaSinhVien: {0}{3}- HoTen: {1}{3}- NgayCapNhat: {2}{3}{5}",
	              this.MaSinhVien,(this.HoTen == null?string.Empty:this.HoTen.ToString()),this.NgayCapNhat,
				  Environment.NewLine,
				  GetType(),Error.Length == 0? string.Empty: String.Format("- Error: {0}\n", Error));
		}

		#endregion

		#region IComponent Members

		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public System.ComponentModel.ISite Site
		{
			get { return this._site; }
			set { this._site = value; }
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Occurs when the entity is disposed.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases the entity and raises the <see cref="Disposed"/> event.
		/// </summary>
		public virtual void Dispose()
		{
			// The parent link is cleared before Disposed fires, so handlers see an entity that is
			// already detached.
			this.parentCollection = null;
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the entity.
		/// </summary>
		/// <param name="disposing">true when called from <see cref="Dispose()"/>.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the disposing path.
			if (disposing)
			{
				EventHandler handler = Disposed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion

		#region Entity Identity and Tracking

		/// <summary>
		/// Gets or sets the key that identifies this entity.
		/// </summary>
		[XmlIgnore]
		public virtual SinhVienKey EntityId
		{
			get
			{
				if (_entityId == null)
				{
					// The key is created bound to this entity.
					_entityId = new SinhVienKey(this);
				}

				return _entityId;
			}
			set
			{
				// An assigned key is linked back to this entity. Null is accepted, and the next
				// read then creates a new key.
				if (value != null)
				{
					value.Entity = this;
				}

				_entityId = value;
			}
		}

		/// <summary>
		/// Gets or sets the current state of the entity.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public override EntityState EntityState
		{
			// The state lives in the data object, so CancelEdit restores it and CancelChanges
			// resets it along with the values.
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}

		/// <summary>
		/// Gets or sets the key used to track this entity.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once as "SinhVien|" plus the code; for example, code "SV01" gives
				// "SinhVien|SV01".
				if (entityTrackingKey == null)
					entityTrackingKey = new System.Text.StringBuilder("SinhVien")
						.Append("|").Append(this.MaSinhVien.ToString()).ToString();
				return entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the current key, or the one built lazily, is kept.
				if (value != null)
					entityTrackingKey = value;
			}
		}

		#endregion

    #region Events trapping
		#region OnColumnChanging
		/// <summary>
		/// Raised when a column value is getting changed
		/// </summary>
		/// <param name="column"><see cref="SinhVienColumn"/></param>
		public virtual void OnColumnChanging(SinhVienColumn column)
        {
			// Handlers receive a null value through this overload.
			OnColumnChanging(column, null);			
        }
		#endregion
		
		#region OnColumnChanged
		/// <summary>
		/// Raised when a column value is changed
		/// </summary>
		/// <param name="column"><see cref="SinhVienColumn"/></param>
		public virtual void OnColumnChanged(SinhVienColumn column)
        {
			OnColumnChanged(column, null);			
        }
		#endregion
		
		#region OnColumnChanging
		/// <summary>
		/// Raised when a column value is getting changed
		/// </summary>
		/// <param name="column"><see cref="SinhVienColumn"/></param>
		/// <param name="value">The value to be set</param>
		public virtual void OnColumnChanging(SinhVienColumn column, object value)
        {
			// A tracked entity that is not Added stops being tracked under its key before the
			// change, whenever the EntityManager is set not to track changed entities. This step
			// runs even when events are suppressed.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added
					&& !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);

			if (!SuppressEntityEvents)
			{
				SinhVienEventHandler handler = this.ColumnChanging;
				if (handler != null)
				{
					handler(this, new SinhVienEventArgs(column, value));
				}
			}
        }
		#endregion
		
		#region OnColumnChanged
		/// <summary>
		/// Raised when a column value is changed
		/// </summary>
		/// <param name="column"><see cref="SinhVienColumn"/></param>
		/// <param name="value">The value to be set</param>
		public virtual void OnColumnChanged(SinhVienColumn column, object value)
        {			
			if (!SuppressEntityEvents)
			{
				SinhVienEventHandler handler = this.ColumnChanged;
				if (handler != null)
				{
					handler(this, new SinhVienEventArgs(column, value));
				}
				// The parent notification comes only after handlers run, and only when events are
				// not suppressed.
				OnEntityChanged();
			}
        }
		#endregion
		
		#region OnEntityChanged
		/// <summary>
		/// Raised when the entity or a child entity has changed
		/// </summary>
		private void OnEntityChanged()
		{
			// update parent collection to signal that an individual entity has changed
			if (!SuppressEntityEvents && !inTxn && parentCollection != null)
			{
				// Skipped during an open binding edit, so changes made between BeginEdit and
				// EndEdit send no per-column notifications to the list.
				parentCollection.EntityChanged(this as SinhVien);
			}
		}
		#endregion

		#region ColumnChanging Event
		/// <summary>
		/// Occurs when the specified <see cref="SinhVien"/> property is getting changed.
		/// </summary>
		[field: NonSerialized]
		public event SinhVienEventHandler ColumnChanging;
		#endregion


		#region ColumnChanged Event
		/// <summary>
		/// Occurs when the specified <see cref="SinhVien"/> property is changed.
		/// </summary>
		[field: NonSerialized]
		public event SinhVienEventHandler ColumnChanged;
		#endregion
		
	
		#endregion  // End of Event code

		#region ParentCollection

		/// <summary>
		/// Gets the parent collection.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return this.parentCollection; } 
			// The value is converted with "as", so an object of any other type is stored as null.
			set { this.parentCollection = value as TList<SinhVien>; } 
		}

		#endregion
		
		#region Inner classes (EntityData)
		
		/// <summary>
		/// This class defines the custom Entity Data implementation
		/// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class SinhVienEntityData : System.ICloneable, ICloneableEx
		{
			#region Variable Declarations
			public System.String MaSinhVien;
			public System.String OriginalMaSinhVien;
			public System.String HoTen = null;
			/// <summary>
			/// An unset date is DateTime.MinValue, not a null.
			/// </summary>
			public System.DateTime NgayCapNhat = System.DateTime.MinValue;
			
			private TList<BangDiem> _bangDiemMaSinhVien;

			/// <summary>
			/// New data starts in Added, which is why new entities and blank resets are Added.
			/// </summary>
			private EntityState currentEntityState = Entities.EntityState.Added;
			#endregion
			
			#region BackupObject
			/// <summary>
			/// Gets or sets the current state of the entity.
			/// </summary>
			/// <value>One of the values from the <see cref="EntityState"/> enumeration, indicating the state of the entity.</value>
			[XmlIgnore, Browsable(false)]
			public EntityState  EntityState
			{
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}
			#endregion
			
			#region BangDiemCollection	
			public TList<BangDiem> BangDiemCollection
			{
				get
				{
					if( _bangDiemMaSinhVien == null )
					{
						_bangDiemMaSinhVien = new TList<BangDiem>();
					}
	
					return _bangDiemMaSinhVien;
				}
				set {_bangDiemMaSinhVien = value;}
			}
		
			#endregion

			#region Source Backup Data
			
            /// <summary>
			/// Implementation of the ICloneable interface.
			/// </summary>
			/// <returns>A copy of the current object.</returns>
			public object Clone()
			{
				SinhVienEntityData backupData = new SinhVienEntityData();
				//beging copying properties
				backupData.MaSinhVien = this.MaSinhVien;
				backupData.OriginalMaSinhVien = this.OriginalMaSinhVien;
				backupData.HoTen = this.HoTen;
				backupData.NgayCapNhat = this.NgayCapNhat;
				// The field is checked rather than the property, so copying never creates a list
				// only to copy an empty one.
				if (_bangDiemMaSinhVien != null)
					backupData.BangDiemCollection = SinhVienBase.MakeCopyOf(BangDiemCollection) as TList<BangDiem>;
			
				backupData.EntityState = this.EntityState;
				
				return backupData;
			}
			
			/// <summary>
			/// Implementation of the IClonableEx interface.  Allows the Framework Generic Code implementation of ICloneable
			/// to call this method in derivation of the base EntityData object.
			/// </summary>
			/// <param name="existingCopies">Used for internal management of copied entities</param>
			/// <returns>A new copy of the current object.</returns>
			public object Clone(IDictionary existingCopies)
			{		
				// A null map is replaced so nested copies can share one.
				if(null == existingCopies)
				{
					existingCopies = new Hashtable();
				}
			
				SinhVienEntityData backupData = new SinhVienEntityData();
				backupData.MaSinhVien = this.MaSinhVien;
				backupData.OriginalMaSinhVien = this.OriginalMaSinhVien;
				backupData.HoTen = this.HoTen;
				backupData.NgayCapNhat = this.NgayCapNhat;
					// This reads the property, which creates an empty list on the source if none
					// exists, then copies it with the shared map.
					backupData.BangDiemCollection = SinhVienBase.MakeCopyOf(BangDiemCollection, existingCopies) as TList<BangDiem>;
	
				backupData.EntityState = this.EntityState;
				
				return backupData;
			}
			#endregion
		}
		#endregion //End of Inner classes

	
	}
}
