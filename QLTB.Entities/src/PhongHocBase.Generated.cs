/*
 * Holds one classroom record (PhongHoc) for data binding and persistence; the abstract base keeps
 * every column value, related record and the EntityState inside a nested PhongHocEntityData
 * object, so snapshots, rollbacks and copies are all clones of that one object. Property setters
 * raise ColumnChanging, move Unchanged to Changed, raise ColumnChanged and notify the parent
 * TList. IEditableObject keeps a backup for one edit at a time, while AcceptChanges and
 * CancelChanges keep and restore a longer-lived original snapshot. Deep copies pass a dictionary
 * of already-copied objects through related records, so shared or circular references map to a
 * single copy. A comparer, an event-args class and a key class that mirrors MaPhong complete the
 * set.
 */
#region Using Directives
using System;
using System.Data;
using System.Text;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;


using System.Collections.Generic;

using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
#region PhongHocBase - Represents a single Entity.
[Serializable()]
[CLSCompliant(true)]
[DataObject]
public abstract class PhongHocBase : EntityBase, IPhongHoc
		, IEntityId<PhongHocKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
{

	#region Variable Declarations

	/// <summary>
	/// Live column values, related records and EntityState; every property reads and writes here,
	/// and rollbacks work by swapping this reference.
	/// </summary>
	private PhongHocEntityData entityData;

	/// <summary>
	/// Snapshot taken by AcceptChanges; CancelChanges, IsPropertyChanged, HasDataChanged and
	/// GetOriginalEntity read it as the baseline.
	/// </summary>
	private PhongHocEntityData _originalData;
	
	/// <summary>
	/// Clone made by IEditableObject.BeginEdit; CancelEdit swaps it back in and EndEdit drops it,
	/// so it is non-null only while inTxn is true.
	/// </summary>
	private PhongHocEntityData backupData;

	/// <summary>
	/// Cached identity-tracking key, filled on first read of EntityTrackingKey.
	/// </summary>
	private string entityTrackingKey;
	
	/// <summary>
	/// Owning list, excluded from serialization; it receives EntityChanged notices and is where
	/// CancelEdit removes a cancelled new row.
	/// </summary>
	[NonSerialized]
	private TList<PhongHoc> parentCollection;

	/// <summary>
	/// True between BeginEdit and EndEdit or CancelEdit; it makes nested BeginEdit calls no-ops and
	/// holds back parent-list notices during the edit.
	/// </summary>
	private bool inTxn = false;
		
	#endregion

	#region Event Handler

	/// <summary>
	/// Raised before a column value is replaced; the args carry the old value.
	/// </summary>
	public event PhongHocEventHandler ColumnChanging;

	/// <summary>
	/// Raised after a column value is replaced; the args carry the new value.
	/// </summary>
	public event PhongHocEventHandler ColumnChanged;
	#endregion


	#region Constructors

	public PhongHocBase()
	{
		// A new data object starts in EntityState.Added, because that is the default in
		// PhongHocEntityData.
		entityData = new PhongHocEntityData();
		backupData = null;
	}
	
	/// <summary>
	/// The property setters run here, so ColumnChanging and ColumnChanged fire for each differing
	/// value; the state stays Added because only Unchanged is moved to Changed.
	/// </summary>
	public PhongHocBase(string _tenPhong, int _maKieu, string _maCanBo)
	{
		entityData = new PhongHocEntityData();
		backupData = null;

		this.TenPhong = _tenPhong;
		this.MaKieu = _maKieu;
		this.MaCanBo = _maCanBo;
	}
	
	/// <summary>
	/// Factory that builds the concrete PhongHoc type and leaves MaPhong at 0.
	/// </summary>
	public static PhongHoc CreatePhongHoc(string _tenPhong, int _maKieu, string _maCanBo)
	{
		PhongHoc newEntity = new PhongHoc();
		newEntity.TenPhong = _tenPhong;
		newEntity.MaKieu = _maKieu;
		newEntity.MaCanBo = _maCanBo;
		return newEntity;
	}


	#endregion Constructors

	#region Properties	
	
	/// <summary>
	/// Marks MaPhong as primary key and identity column, not nullable.
	/// </summary>
	[System.ComponentModel.DataObjectField(true, true, false)]
	[Description("")]
	[Bindable(BindableSupport.Yes)]
	[ReadOnly(false)]
	public virtual int MaPhong
	{
		get
		{
			return entityData.MaPhong;
		}
		
		set
		{			
			// Skipping equal values keeps events and state untouched on no-op writes.
			if( !(entityData.MaPhong == value) )
			{								
				OnColumnChanging(PhongHocColumn.MaPhong,entityData.MaPhong);				
				// The stored value must change before EntityId is updated: the key's setter writes
				// MaPhong back into this property, and that re-entry stops at the equality check
				// only because the value already matches.
				entityData.MaPhong = value;
				// Reading EntityId creates the key lazily, so the key's MaPhong follows this
				// column.
				EntityId.MaPhong = value;				
				// Added and Deleted are kept as they are; only Unchanged becomes Changed.
				if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;				
				OnColumnChanged(PhongHocColumn.MaPhong,entityData.MaPhong);
				OnPropertyChanged("MaPhong");
			}
		} 
	}
	
	/// <summary>
	/// Nullable, up to 100 characters, matching the StringMaxLength rule in AddValidationRules.
	/// </summary>
	[System.ComponentModel.DataObjectField(false, false, true, 100)]
	[Description("")]
	[Bindable(BindableSupport.Yes)]
	public virtual string TenPhong
	{
		get
		{
			return entityData.TenPhong;
		}
		
		set
		{			
			// String equality by value, so assigning an equal string raises no events.
			if( !(entityData.TenPhong == value) )
			{								
				OnColumnChanging(PhongHocColumn.TenPhong,entityData.TenPhong);				
				entityData.TenPhong = value;
				if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;				
				OnColumnChanged(PhongHocColumn.TenPhong,entityData.TenPhong);
				OnPropertyChanged("TenPhong");
			}
		} 
	}
	
	[System.ComponentModel.DataObjectField(false, false, false)]
	[Description("")]
	[Bindable(BindableSupport.Yes)]
	public virtual int MaKieu
	{
		get
		{
			return entityData.MaKieu;
		}
		
		set
		{			
			if( !(entityData.MaKieu == value) )
			{								
				OnColumnChanging(PhongHocColumn.MaKieu,entityData.MaKieu);				
				entityData.MaKieu = value;
				if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;				
				OnColumnChanged(PhongHocColumn.MaKieu,entityData.MaKieu);
				OnPropertyChanged("MaKieu");
			}
		} 
	}
	
	/// <summary>
	/// Not nullable and up to 12 characters; the NotNull and length rules below enforce the same
	/// limits.
	/// </summary>
	[System.ComponentModel.DataObjectField(false, false, false, 12)]
	[Description("")]
	[Bindable(BindableSupport.Yes)]
	public virtual string MaCanBo
	{
		get
		{
			return entityData.MaCanBo;
		}
		
		set
		{			
			if( !(entityData.MaCanBo == value) )
			{								
				OnColumnChanging(PhongHocColumn.MaCanBo,entityData.MaCanBo);				
				entityData.MaCanBo = value;
				if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;				
				OnColumnChanged(PhongHocColumn.MaCanBo,entityData.MaCanBo);
				OnPropertyChanged("MaCanBo");
			}
		} 
	}
	
	[XmlIgnore]	
	[Bindable(BindableSupport.Yes)]
    [Browsable(false)]   
	public virtual CanBo MaCanBoSource
	{
		get
		{
			return entityData.MaCanBoSource;
		}
		
		set
		{
			entityData.MaCanBoSource = value;
		} 
	}
	
	[XmlIgnore]
	[Browsable(false)]   
	[Bindable(BindableSupport.Yes)]
	public virtual KieuSapXep MaKieuSource
	{
		get
		{
			return entityData.MaKieuSource;
		}
		
		set
		{
			entityData.MaKieuSource = value;
		} 
	}
	
	[Bindable(BindableSupport.Yes)]
	public virtual TList<PhongHocPhanMem> PhongHocPhanMemCollection
	{
		get
		{
			return entityData.PhongHocPhanMemCollection;
		}
		
		set
		{
			entityData.PhongHocPhanMemCollection = value; 
		} 
	}
	
	[Bindable(BindableSupport.Yes)]
	public virtual TList<ThietBi> ThietBiCollection
	{
		get
		{
			return entityData.ThietBiCollection;
		}
		
		set
		{
			entityData.ThietBiCollection = value; 
		} 
	}
	
	[Bindable(BindableSupport.Yes)]
	public virtual TList<ThoiKhoaBieu> ThoiKhoaBieuCollection
	{
		get
		{
			return entityData.ThoiKhoaBieuCollection;
		}
		
		set
		{
			entityData.ThoiKhoaBieuCollection = value; 
		} 
	}
		
	#endregion 

	#region Source Foreign Key Property

	#endregion 

	#region Validation

    protected override void AddValidationRules()
    {
		// Limits match the DataObjectField lengths on the properties: TenPhong 100, MaCanBo 12 and
		// not null.
		this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TenPhong", "Ten Phong", 100));
		this.ValidationRules.AddRule(CommonRules.NotNull, new ValidationRuleArgs("MaCanBo", "Ma Can Bo"));
		this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaCanBo", "Ma Can Bo", 12));
    }
    #endregion

    #region Source	
		
	[XmlIgnore]
	[Browsable(false)]
	public override string TableName
	{
		get { return "PhongHoc";}
	}
	
	[XmlIgnore]   
	[Browsable(false)]
	public override string[] TableColumns
	{
		get
		{
			// A new array is built on each read, so callers may change it freely.
			return new string[] {"MaPhong","TenPhong","MaKieu","MaCanBo"};
		}
	}
	
	public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
	
	public event CancelAddNewEventHandler CancelAddNew;
	
	/// <summary>
	/// Raises CancelAddNew unless entity events are suppressed; the handler is copied to a local
	/// first so an unsubscribe on another thread cannot null it between check and call.
	/// </summary>
	public void OnCancelAddNew()
	{
		if (!SuppressEntityEvents)
		{
			CancelAddNewEventHandler handler = CancelAddNew;
			
			if ( handler != null )
			{
				handler(this, EventArgs.Empty);
			}
		}
	}
		
	#region IEditableObject Members
	
	void IEditableObject.BeginEdit()
	{
		// Only the first BeginEdit snapshots; repeated calls from binding controls keep the
		// earlier backup.
		if ( !inTxn )
		{
			backupData = entityData.Clone() as PhongHocEntityData;
			inTxn = true;
		}
	}

	void IEditableObject.CancelEdit()
	{
		if ( inTxn )
		{
			// Restores values and EntityState together, since the state lives in the data object.
			entityData = backupData;
			backupData = null;
			inTxn = false;
			
			// A row added through binding and then cancelled is taken out of its parent list.
			if ( this.bindingIsNew )
			{
				if ( parentCollection != null ) 
					parentCollection.Remove((PhongHoc)this);
			}
		}
	}

	void IEditableObject.EndEdit()
	{		
		if ( inTxn )
		{
			backupData = null;
			
			// IsDirty decides whether the edit counts; a new binding row becomes Added, and an
			// existing Unchanged row becomes Changed.
			if ( base.IsDirty )
			{
				if ( this.bindingIsNew )
				{
					this.EntityState = EntityState.Added;				
					this.bindingIsNew = false;
				}
				else
				{
					if( this.EntityState == EntityState.Unchanged ) this.EntityState = EntityState.Changed;
				}
			}
			
			// Cleared even when nothing was dirty, so a later CancelEdit no longer removes the row
			// from its list.
			this.bindingIsNew = false;
			inTxn = false;
		}
	}
		#endregion
	
	
	#endregion

	#region Changed/Changing Events

    private void OnEntityChanged()
    {
		// The parent list is not told about changes made inside an edit transaction or while
		// events are suppressed.
		if (!(SuppressEntityEvents || inTxn) && parentCollection != null)
		{
			parentCollection.EntityChanged(this as PhongHoc);
		}
	}
	
	#endregion
	
	#region Data Properties
		
	[XmlIgnore]	
	[Browsable(false)]   
	public override object ParentCollection
	{
		get
		{
			return parentCollection;
		}
		
		set
		{
			// A value that is not a TList<PhongHoc> becomes null through the as-cast.
			parentCollection = value as TList<PhongHoc>;
		} 
	}
	
	#endregion	
	
	#region Copy Methods

	/// <summary>
	/// Performs a deep copy of the current Entity object.
	/// </summary>
	/// <param name="existingCopies">A list of existing copies for back reference.</param>
	/// <returns>A deep copy of the current Entity object.</returns>
	protected virtual PhongHoc Copy(IDictionary existingCopies)
	{
		// Top-level calls start a fresh map from originals to copies.
		if (existingCopies == null)
		{
			existingCopies = new Hashtable();
		}
		PhongHoc copy = new PhongHoc();
		// This entity is registered before its related records are copied, so any of them pointing
		// back here resolves to this copy instead of recursing forever.
		existingCopies.Add(this, copy);
		// Events are off while the setters fill the copy, so nothing outside hears about it.
		copy.SuppressEntityEvents = true;
			copy.MaPhong = this.MaPhong;
			copy.TenPhong = this.TenPhong;
			copy.MaKieu = this.MaKieu;
			copy.MaCanBo = this.MaCanBo;
		// A related record that is already copied is reused; otherwise MakeCopyOf copies it with
		// the same map, and a null source yields null.
		if(this.MaCanBoSource != null && existingCopies.Contains(this.MaCanBoSource))
			copy.MaCanBoSource = existingCopies[this.MaCanBoSource] as CanBo;
		else
			copy.MaCanBoSource = MakeCopyOf(this.MaCanBoSource, existingCopies) as CanBo;
		if(this.MaKieuSource != null && existingCopies.Contains(this.MaKieuSource))
			copy.MaKieuSource = existingCopies[this.MaKieuSource] as KieuSapXep;
		else
			copy.MaKieuSource = MakeCopyOf(this.MaKieuSource, existingCopies) as KieuSapXep;
		// Collections go through MakeCopyOf with the shared map, so rows that also appear
		// elsewhere in the graph are copied only once.
		copy.PhongHocPhanMemCollection = (TList<PhongHocPhanMem>)MakeCopyOf(this.PhongHocPhanMemCollection, existingCopies);
		copy.ThietBiCollection = (TList<ThietBi>)MakeCopyOf(this.ThietBiCollection, existingCopies);
		copy.ThoiKhoaBieuCollection = (TList<ThoiKhoaBieu>)MakeCopyOf(this.ThoiKhoaBieuCollection, existingCopies);
		// State is copied last so the original's state wins over anything the setters changed on
		// the copy.
		copy.EntityState = this.EntityState;
		copy.SuppressEntityEvents = false;
		return copy;
	}
	
	/// <summary>
	/// Creates a deep copy of the current Entity object.
	/// </summary>
	/// <returns>A deep copy of the current Entity object.</returns>
	public virtual PhongHoc Copy()
	{
		// Starts a copy with no known prior copies.
		return this.Copy(null);
	}
	
		
	/// <summary>
	/// Creates a new object that is a copy of the current instance.
	/// </summary>
	/// <returns>A new object that is a copy of this instance.</returns>
	public object Clone()
	{
		return this.Copy(null);
	}
	
	/// <summary>
	/// Creates a new object that is a copy of the current instance.
	/// </summary>
	/// <param name="existingCopies">A list of existing copies for back reference.</param>
	/// <returns>A new object that is a copy of this instance.</returns>
	public object Clone(IDictionary existingCopies)
	{
		return this.Copy(existingCopies);
	}
	
	/// <summary>
	/// Creates a new object that is a copy of the current instance.
	/// </summary>
	/// <param name="x">The instance to copy.</param>
	/// <returns>A new object that is a copy of this instance.</returns>
	public static object MakeCopyOf(object x)
	{
		// Null passes through as null; a value without ICloneable raises NotSupportedException.
		if (x == null) return null;

		if (x is System.ICloneable)
		{
			return ((System.ICloneable)x).Clone();
		}
		else
		{
			throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
	}
	
	/// <summary>
	/// Creates a new object that is a copy of the current instance.
	/// </summary>
	/// <param name="x">The instance to copy.</param>
	/// <param name="existingCopies">A list of existing copies for back reference.</param>
	/// <returns>A new object that is a copy of this instance.</returns>
	public static object MakeCopyOf(object x, IDictionary existingCopies)
	{
		if(x == null) return null;

		// ICloneableEx is preferred so the map of existing copies keeps flowing through nested
		// objects; plain ICloneable objects are cloned without it.
		if (x is ICloneableEx)
		{
			return ((ICloneableEx)x).Clone(existingCopies);
		}
		else
		{
			if (x is System.ICloneable)
			{
				return ((System.ICloneable)x).Clone();
			}
			else 
			{
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}
	}
	#endregion
	
	#region DeepCopy Methods

	/// <summary>
	/// Performs a deep copy of the current Entity object.
	/// </summary>
	/// <returns>A deep copy of the current Entity object.</returns>
	public virtual PhongHoc DeepCopy()
	{
		// Delegates to EntityHelper.Clone, separate from the map-based Copy path.
		return EntityHelper.Clone<PhongHoc>(this as PhongHoc);
	}
	#endregion

	#region Methods
	
	#region Accept/Cancel Changes

	/// <summary>
	/// Ends any open edit first, then throws away the live data; the values CancelEdit restored are
	/// replaced too, by a clone of the AcceptChanges snapshot or, when there is none, a blank data
	/// object in state Added.
	/// </summary>
	public override void CancelChanges()
	{
		((IEditableObject)this).CancelEdit();
		entityData = null;
		if (_originalData != null)
		{
			entityData = _originalData.Clone() as PhongHocEntityData;
		}
		else
		{
			entityData = new PhongHocEntityData();
		}
	}
	
	public override void AcceptChanges() 
	{
		// The base class runs first, then the current data is cloned as the new baseline, so later
		// edits do not reach the snapshot.
		base.AcceptChanges();
		_originalData = null;
		// Update original values
		_originalData = entityData.Clone() as PhongHocEntityData;
	}

	#endregion Accept/Cancel Changes
	

	#region Data Methods
	
	/// <summary>
	/// Determines whether the specific column value has been changed.
	/// </summary>
	/// <param name="column">A ColumnNamePhongHocColumn instance that specifies the column to check.</param>
	/// <returns><c>true</c> if the specified column was changed; otherwise, <c>false</c>.</returns>
	public bool IsPropertyChanged(PhongHocColumn column)
	{	
		// Compares live data against the AcceptChanges snapshot; without a snapshot, or for a
		// column not listed, it returns false.
		if (_originalData == null) return false;
		switch (column)
		{
			case PhongHocColumn.MaPhong:
				return !(entityData.MaPhong == _originalData.MaPhong);
			
			case PhongHocColumn.TenPhong:
				return !(entityData.TenPhong == _originalData.TenPhong);
			
			case PhongHocColumn.MaKieu:
				return !(entityData.MaKieu == _originalData.MaKieu);
			
			case PhongHocColumn.MaCanBo:
				return !(entityData.MaCanBo == _originalData.MaCanBo);
			
			default:
				return false;
		}
	}
	
	/// <summary>
	/// Determines whether the this instance has data changed.
	/// </summary>
	/// <returns>
	/// <c>true</c> if the instance has data changed; otherwise, <c>false</c>.
	/// </returns>
	public bool HasDataChanged()
	{	
		// Short-circuit OR: once a column differs, the remaining ones are not compared.
		bool result = false;
		if (_originalData == null) return result;
		
		result = result || !(entityData.MaPhong == _originalData.MaPhong);
		
		result = result || !(entityData.TenPhong == _originalData.TenPhong);
		
		result = result || !(entityData.MaKieu == _originalData.MaKieu);
		
		result = result || !(entityData.MaCanBo == _originalData.MaCanBo);
		
		return result;
	}

	public PhongHoc GetOriginalEntity()
	{
		// Rebuilt from the snapshot's name, type and staff values; with no snapshot, a full copy
		// of the current entity is returned instead.
		if (_originalData != null)
			return CreatePhongHoc( _originalData.TenPhong, _originalData.MaKieu, _originalData.MaCanBo);
		else 
			return (PhongHoc) this.Clone();
	}
	
	#endregion Data Methods
	#endregion Methods
			
	#region Misc Methods	
	#region Equals Method
	
	public override bool Equals(object Object1)
	{
		// DBNull and non-PhongHocBase values are never equal; everything else compares by value
		// through ValueEquals.
		if( Object1 == null || Object1 == System.DBNull.Value || !(Object1 is PhongHocBase) ) return false;
		else return ValueEquals(this, (PhongHocBase)Object1);
	}

	public override int GetHashCode()
	{
		// XOR of the four column hashes, with a null TenPhong hashed as an empty string, so equal
		// column values give equal hashes.
		return this.MaPhong.GetHashCode() ^ (this.TenPhong == null ? string.Empty : this.TenPhong.ToString()).GetHashCode() ^ this.MaKieu.GetHashCode() ^ this.MaCanBo.GetHashCode();
	}
	
	public virtual bool Equals(PhongHocBase toObject)
	{
		if( toObject == null ) return false;
		
		return ValueEquals(this, toObject);
	}

	public static bool ValueEquals(PhongHocBase Object1, PhongHocBase Object2)
	{
		// Two nulls are equal; exactly one null is not.
		if( Object1 == null && Object2 == null) return true;
			
		if(Object1 == null ^ Object2 == null) return false;

		bool result = true;
		
		// All four columns are checked and any mismatch clears the result; related records and
		// collections are not compared.
		if (Object1.MaPhong != Object2.MaPhong) result = false;

		if (Object1.TenPhong != null && Object2.TenPhong != null)
		{
			if (Object1.TenPhong != Object2.TenPhong) result = false;
		}
		else
		{
			if (Object1.TenPhong == null ^ Object2.TenPhong == null)
			{
				result = false;
			}
		}

		if (Object1.MaKieu != Object2.MaKieu) result = false;

		if (Object1.MaCanBo != Object2.MaCanBo) result = false;

		return result;
	}
	#endregion
	#endregion Misc Methods
	
	#region IComponent Interface

	private ISite _site = null;

	/// <summary>
	/// Gets or sets the site.
	/// </summary>
	/// <value></value>
	/// <returns>
	/// The <see cref="T:System.ComponentModel.ISite"></see> associated with the <see cref="T:System.ComponentModel.Component"></see>.
	/// </returns>
	[XmlIgnore,SoapIgnore,Browsable(false)]   
	public ISite Site
	{
        get { return _site; }
        set { _site = value; }
    }

	/// <summary>
	/// The dispose event helps to notifiy the caller when the IComponent is being disposed.
	/// </summary>
    public event EventHandler Disposed;

    /// <summary>
    /// Releases all resources used by this class.
    /// </summary>
	public virtual void Dispose()
	{
		// The parent link is dropped before Disposed fires.
		parentCollection = null;
		
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	/// <summary>
	///  Releases all resources used by this class.
	/// </summary>
	protected virtual void Dispose(bool disposing) 
	{
	   	// Disposed is raised only on the explicit dispose path.
	   	if ( disposing )
		{
			EventHandler handler = Disposed;
			if(handler != null) handler(this, EventArgs.Empty);
		}
	}
	#endregion
 
	#region IEntityId Members

	PhongHocKey _entityId;

	/// <summary>
	///  Represents the Entity Instance Identifier.
	/// </summary>
	[XmlIgnore]
	public virtual PhongHocKey EntityId 
	{
		get
		{ 
			// Created on first read from the current MaPhong and linked back to this entity.
			if (_entityId == null)
			{
				_entityId = new PhongHocKey(this);
			}
			
			return _entityId;
		}
		
		set
		{
			if (value != null)
			{
				// Linking the key back means writes to the key's MaPhong also set this entity's
				// MaPhong.
				value.Entity = this;
			}
			
			_entityId = value;
		}
	}
	#endregion
	
	#region Added for Entity Tracking and Identity Resolution.
	[Browsable(false)]
	[XmlIgnore]	
	public override EntityState EntityState
	{
		// Stored in the data object, so snapshot, rollback and clone carry the state with the
		// values.
		get {return entityData.EntityState;}
		set	{ entityData.EntityState = value; }
	}
	
	[XmlIgnore]
	public override string EntityTrackingKey
	{
		get
		{
			// Built once and cached, e.g. MaPhong 7 gives "PhongHoc|7"; a later MaPhong change
			// leaves the cached key as it is.
			if(entityTrackingKey == null)
				entityTrackingKey = new StringBuilder("PhongHoc").Append("|").Append(	this.MaPhong.ToString()).ToString();
				
			return entityTrackingKey;
		}
		set
		{
			 // Null writes are ignored.
			 if(value != null) entityTrackingKey = value;
		}
	}
	#endregion

	#region ToString Method
	/// <summary>
	/// Represents the current <see cref="PhongHoc"/> instance.
	/// </summary>
	/// <returns>
	///  A <see cref="String"/> that represents the current <see cref="Object"/>.
	/// </returns>
	public override string ToString()
	{
		// {5} is the runtime type, {4} a newline and {6} an error line only when Error is
		// non-empty; e.g. room 3 named "A1" gives the type name, then lines "- MaPhong: 3", "-
		// TenPhong: A1" and so on.
		return string.Format(CultureInfo.InvariantCulture
			, @"{5}{4}- MaPhong: {0}{4}- TenPhong: {1}{4}- MaKieu: {2}{4}- MaCanBo: {3}{4}{6}", this.MaPhong, (this.TenPhong == null ? string.Empty : this.TenPhong.ToString()), this.MaKieu, this.MaCanBo, System.Environment.NewLine, this.GetType(), (Error.Length == 0 ? string.Empty : string.Format("- Error: {0}\n", Error)));
	}	
	#endregion

	#region Column Changed/ing Events

	/// <summary>
	/// Raises the <see cref="ColumnChanging" /> event.
	/// </summary>
	/// <param name="column">The column.</param>
	public virtual void OnColumnChanging(PhongHocColumn column)
	{
		this.OnColumnChanging(column, null);
	}
	
	/// <summary>
	/// Raises the <see cref="ColumnChanged" /> event.
	/// </summary>
	/// <param name="column">The column.</param>
	public virtual void OnColumnChanged(PhongHocColumn column)
	{
		this.OnColumnChanged(column, null);
	}

	/// <summary>
	/// Raises the <see cref="ColumnChanging" /> event.
	/// </summary>
	/// <param name="column">The column.</param>
	/// <param name="value">The value.</param>
	public virtual void OnColumnChanging(PhongHocColumn column, object value)
	{
		// A tracked entity that is not newly added leaves the entity manager's tracking when it
		// starts changing, unless the manager tracks changed entities.
		if ( this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			  EntityManager.StopTracking(entityTrackingKey);
		
		if (!SuppressEntityEvents)
		{
			PhongHocEventHandler handler = ColumnChanging;
			
			if ( handler != null )
			{
				handler(this, new PhongHocEventArgs(column, value));
			}
		}
	}
	
	/// <summary>
	/// Raises the <see cref="ColumnChanged" /> event.
	/// </summary>
	/// <param name="column">The column.</param>
	/// <param name="value">The value.</param>
	public virtual void OnColumnChanged(PhongHocColumn column, object value)
	{
		// Specific ColumnChanged subscribers are told first, then the parent list through
		// OnEntityChanged.
		if (!SuppressEntityEvents)
		{
			// First notify those parties interested in this specific property change
			PhongHocEventHandler handler = ColumnChanged;
			
			if ( handler != null )
			{
				handler(this, new PhongHocEventArgs(column, value));
			}

			this.OnEntityChanged();
		}
	}
	#endregion

	#region PhongHocEntityData class
	/// <summary>
	/// This class represents a strong-typed in-memory cache of data.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal class PhongHocEntityData : ICloneable, ICloneableEx
	{
		/// <summary>
		/// Columns are public fields, so Clone can copy them directly.
		/// </summary>
		public int MaPhong;
		
		public string TenPhong = null;
		
		public int MaKieu = (int)0;
		
		/// <summary>
		/// Starts as an empty string, unlike TenPhong, which starts null.
		/// </summary>
		public string MaCanBo = string.Empty;
		
		CanBo _maCanBoSource = null;		
        [Browsable(false)]
        [XmlIgnore]   
        public virtual CanBo MaCanBoSource
        {
             get { return _maCanBoSource; }
             set { _maCanBoSource = value; }
        }
        
        KieuSapXep _maKieuSource = null;		
        [Browsable(false)]
        [XmlIgnore]   
        public virtual KieuSapXep MaKieuSource
        {
             get { return _maKieuSource; }
             set { _maKieuSource = value; }
        }
        
        TList<PhongHocPhanMem> _phongHocPhanMemMaPhong;
		public TList<PhongHocPhanMem> PhongHocPhanMemCollection
		{
			get
			{
				// Lazily created, so the property never returns null.
				if(_phongHocPhanMemMaPhong == null)
				{
					_phongHocPhanMemMaPhong = new TList<PhongHocPhanMem>();
				}
				
				return _phongHocPhanMemMaPhong;
			}
			
			set	{ _phongHocPhanMemMaPhong = value; }
		}

        TList<ThietBi> _thietBiMaPhong;
		public TList<ThietBi> ThietBiCollection
		{
			get
			{
				if(_thietBiMaPhong == null)
				{
					_thietBiMaPhong = new TList<ThietBi>();
				}
				
				return _thietBiMaPhong;
			}
			
			set	{ _thietBiMaPhong = value; }
		}

        TList<ThoiKhoaBieu> _thoiKhoaBieuMaPhong;
		public TList<ThoiKhoaBieu> ThoiKhoaBieuCollection
		{
			get
			{
				if(_thoiKhoaBieuMaPhong == null)
				{
					_thoiKhoaBieuMaPhong = new TList<ThoiKhoaBieu>();
				}
				
				return _thoiKhoaBieuMaPhong;
			}
			
			set	{ _thoiKhoaBieuMaPhong = value; }
		}
        
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			// Shallow column copy plus clones of related objects, using the single-argument
			// MakeCopyOf, so shared references are not tracked.
			PhongHocEntityData _tmp = new PhongHocEntityData();
			
			_tmp.MaPhong = this.MaPhong;
						
			_tmp.TenPhong = this.TenPhong;
			
			_tmp.MaKieu = this.MaKieu;
			
			_tmp.MaCanBo = this.MaCanBo;
			
			if ( this.MaCanBoSource != null)
				 _tmp.MaCanBoSource = PhongHocBase.MakeCopyOf(this.MaCanBoSource) as CanBo;

			if ( this.MaKieuSource != null)
				 _tmp.MaKieuSource = PhongHocBase.MakeCopyOf(this.MaKieuSource) as KieuSapXep;

			// The backing field is tested instead of the property so cloning does not create empty
			// lists that were never used.
			if ( this._phongHocPhanMemMaPhong != null)
				 _tmp.PhongHocPhanMemCollection = (TList<PhongHocPhanMem>) PhongHocBase.MakeCopyOf(this.PhongHocPhanMemCollection);
			
			if ( this._thietBiMaPhong != null)
				 _tmp.ThietBiCollection = (TList<ThietBi>) PhongHocBase.MakeCopyOf(this.ThietBiCollection);
			
			if ( this._thoiKhoaBieuMaPhong != null)
				 _tmp.ThoiKhoaBieuCollection = (TList<ThoiKhoaBieu>) PhongHocBase.MakeCopyOf(this.ThoiKhoaBieuCollection);

			_tmp.EntityState = this.EntityState;
			
			return _tmp;
		}
		
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A list of existing copies for back reference.</param>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone(IDictionary existingCopies)
		{
		    // A missing map is replaced with an empty Hashtable so lookups below can proceed.
		    if (existingCopies == null)
		    {
		        existingCopies = new Hashtable();
		    }

			PhongHocEntityData _tmp = new PhongHocEntityData();
			
			_tmp.MaPhong = this.MaPhong;
						
			_tmp.TenPhong = this.TenPhong;
			
			_tmp.MaKieu = this.MaKieu;
			
			_tmp.MaCanBo = this.MaCanBo;
			
			if (this.MaCanBoSource != null && existingCopies.Contains(this.MaCanBoSource))
				_tmp.MaCanBoSource = existingCopies[this.MaCanBoSource] as CanBo;
			else
				_tmp.MaCanBoSource = PhongHocBase.MakeCopyOf(this.MaCanBoSource, existingCopies) as CanBo;

			if (this.MaKieuSource != null && existingCopies.Contains(this.MaKieuSource))
				_tmp.MaKieuSource = existingCopies[this.MaKieuSource] as KieuSapXep;
			else
				_tmp.MaKieuSource = PhongHocBase.MakeCopyOf(this.MaKieuSource, existingCopies) as KieuSapXep;

			// The collection getters run here, so empty lists are created on this instance when
			// none existed yet.
			_tmp.PhongHocPhanMemCollection = (TList<PhongHocPhanMem>) PhongHocBase.MakeCopyOf(this.PhongHocPhanMemCollection, existingCopies);
			
			_tmp.ThietBiCollection = (TList<ThietBi>) PhongHocBase.MakeCopyOf(this.ThietBiCollection, existingCopies);
			
			_tmp.ThoiKhoaBieuCollection = (TList<ThoiKhoaBieu>) PhongHocBase.MakeCopyOf(this.ThoiKhoaBieuCollection, existingCopies);

			_tmp.EntityState = this.EntityState;
			
			return _tmp;
		}

		/// <summary>
		/// New data objects default to Added, so an entity counts as new until AcceptChanges or a
		/// loader sets another state.
		/// </summary>
		private EntityState currentEntityState = EntityState.Added;
		/// <summary>
		/// Gets or sets the state of this object.
		/// </summary>
		/// <value>The state of the object.</value>
		[XmlIgnore,Browsable(false)]
		public EntityState EntityState
		{
			get {return currentEntityState;}
			set	{currentEntityState = value;}
		}
	}
	#endregion
}
#endregion PhongHocBase

#region PhongHocComparer

/// <summary>
/// Sorts PhongHoc rows by the property named by the selected column.
/// </summary>
public class PhongHocComparer : IComparer<PhongHoc>
{
	// Fields
	PhongHocColumn whichComparison;

	// Constructors
	public PhongHocComparer()
	{
	}

	/// <summary>
	/// The parameterless constructor leaves the column at the enum's default value.
	/// </summary>
	public PhongHocComparer(PhongHocColumn column)
	{
		whichComparison = column;
	}

	#region IComparer<PhongHoc> Members

	/// <summary>
	/// Equality here means the selected column compares as equal, not that whole entities match.
	/// </summary>
	public bool Equals(PhongHoc a, PhongHoc b)
	{
		return (this.Compare(a, b) == 0);
	}

	public int GetHashCode(PhongHoc entity)
	{
		return entity.GetHashCode();
	}

	public int Compare(PhongHoc a, PhongHoc b)
	{
		// A new EntityPropertyComparer is built on every call from the column's name.
		EntityPropertyComparer epc = new EntityPropertyComparer(this.whichComparison.ToString());	
		return epc.Compare(a, b);
	}

	public PhongHocColumn WhichComparison
	{
		get {return whichComparison;}
		set {whichComparison = value;}
	}

	#endregion
}

#endregion

#region PhongHocEventArgs class

public class PhongHocEventArgs : System.EventArgs
{
	/// <summary>
	/// Leaves Value null, the same as OnColumnChanging(column) without a value.
	/// </summary>
	public PhongHocEventArgs(PhongHocColumn column)
	{
		this.column = column;
	}

	public PhongHocEventArgs(PhongHocColumn column, object value)
	{
		this.column = column;
		// Old value for ColumnChanging, new value for ColumnChanged, as the property setters pass
		// them.
		this.value = value;
	}
	PhongHocColumn column;
	public PhongHocColumn Column
	{
		get {return column;}
	}

	object value;
	public object Value
	{
		get {return value;}
	}
}
#endregion

#region PhongHocKey Class
	
	/// <summary>
	///  Represents a unique value for a PhongHoc object (used by EntityId Property).
	/// </summary>
	///<remarks>
	///	The class implements the Primary Key Class pattern, which allows the returning of 
	///	multi-column key values, also used for paging and sorting.
	///</remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class PhongHocKey : EntityKeyBase
	{
		#region Constructors
	
		public PhongHocKey()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the PhongHocKey class.
		/// </summary>
		/// <param name="entity">A PhongHocBase object this key belongs to.</param>
		public PhongHocKey(PhongHocBase entity)
		{
			// Linked before MaPhong is read so the key starts with the entity's current id.
			this.Entity = entity;

			if (entity != null)
			{
				this.MaPhong = entity.MaPhong;
			}
		}

		/// <summary>
		/// Initializes a new instance of the PhongHocKey class.
		/// </summary>
		public PhongHocKey(int _maPhong)
		{
			// A key built this way has no entity, so setting MaPhong affects only the key.
			this.MaPhong = _maPhong;
		}
		#endregion Constructors

		#region Properties

		private PhongHocBase _entity;
		
		/// <summary>
		/// Gets or sets the PhongHoc object.
		/// </summary>
        public PhongHocBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		private int _maPhong;

		/// <summary>
		/// Gets or sets the MaPhong property.
		/// </summary>
		/// <value>Gets or sets the MaPhong property.</value>
        public int MaPhong
		{
			get { return _maPhong; }
			set
			{
				// The linked entity is updated first; its setter writes the same value back here
				// through EntityId, and the loop ends because the entity's stored value already
				// equals it.
				if (this.Entity != null) this.Entity.MaPhong = value;
				_maPhong = value;
			}
		}
		#endregion Properties

		#region Methods

		#region Load
		/// <summary>
		/// Loads a IDictionary object into the PhongHocKey Object.
		/// </summary>
		/// <param name="values">The values.</param>
        public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null entry gives 0; other values are converted to int through
				// EntityUtil.ChangeType, e.g. the string "5" gives 5.
				MaPhong = values["MaPhong"] != null ? (int)EntityUtil.ChangeType(values["MaPhong"], typeof(int)) : (int)0;
			}
		}
		#endregion Load

		#region ToDictionary
		
		/// <summary>
		/// Returns this PhongHoc object as a IDictionary object.
		/// </summary>
		/// <returns>A IDictionary that contains the object data.</returns>
        public override IDictionary ToDictionary()
		{
			// A single entry keyed "MaPhong", the same key that Load reads.
			IDictionary values = new Hashtable();
			
			values.Add("MaPhong", MaPhong);
			return values;
		}

		#endregion ToDictionary
		
		#region ToString
		
		/// <summary>
		/// Returns this PhongHoc object as a string.
		/// </summary>
		/// <returns>A string that represents the object.</returns>
		public override string ToString()
		{
			return string.Format("MaPhong: {0}{1}", this.MaPhong, Environment.NewLine);
		}

		#endregion ToString
		
		#endregion Methods
	}
	#endregion
} // end namespace
