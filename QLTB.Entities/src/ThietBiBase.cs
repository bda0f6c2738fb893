#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using System.Globalization;
using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
	///<summary>
	/// An object representation of the 'QuanLyThietBi.ThietBi' table. [No description found the database]
	///</summary>
	/// <remarks>
	/// This class is 
	/// marked as <c>abstract</c>.
	/// <br>
	/// If you need to make changes to the functionality of this
	/// class, you should edit the <see cref="ThietBi"/>
	/// class, which inherits from this class.
	/// </remarks>
	[Serializable, CLSCompliant(true), DataObject]
	public abstract class ThietBiBase : QLTB.Entities.EntityBase, QLTB.Entities.IThietBi, QLTB.Entities.IEntityId<ThietBiKey>, IEntity, System.ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations

		/// <summary>
		/// Current column values and EntityState; every property getter and setter reads and writes
		/// here.
		/// </summary>
		private ThietBiEntityData entityData;
		/// <summary>
		/// Snapshot taken by AcceptChanges; CancelChanges restores from it and the change checks
		/// compare against it.
		/// </summary>
		private ThietBiEntityData _originalData;
		/// <summary>
		/// Snapshot taken by the first BeginEdit and dropped when the edit ends or is cancelled.
		/// </summary>
		private ThietBiEntityData backupData;
		private string entityTrackingKey;
		/// <summary>
		/// Not serialized, so a deserialized entity belongs to no collection until ParentCollection
		/// is set again.
		/// </summary>
		[NonSerialized] private TList<ThietBi> parentCollection;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit; while set, BeginEdit takes no new
		/// snapshot and OnEntityChanged does nothing.
		/// </summary>
		private bool inTxn = false;

		#endregion
		
		#region Events Code

		/// <summary>
		/// Occurs when a value is being changed for the specified column.
		/// </summary>
		[field: NonSerialized]
		public event ThietBiEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value has been changed for the specified column.
		/// </summary>
		[field: NonSerialized]
		public event ThietBiEventHandler ColumnChanged;

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiBase"/> class.
		/// </summary>
		public ThietBiBase()
		{
			// A fresh ThietBiEntityData starts in the Added state, so a new entity counts as
			// unsaved.
			entityData = new ThietBiEntityData();
			backupData = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiBase"/> class.
		/// </summary>
		/// <param name="_tenThietBi"></param>
		/// <param name="_maPhong"></param>
		/// <param name="_viTri"></param>
		/// <param name="_ngaySuDung"></param>
		/// <param name="_trangThai"></param>
		public ThietBiBase(string _tenThietBi, int _maPhong, int _viTri, System.DateTime _ngaySuDung, bool _trangThai)
		{
			entityData = new ThietBiEntityData();
			backupData = null;

			// Goes through the property setters, so the state stays Added and column events are
			// raised, though a new instance has no subscribers yet.
			this.TenThietBi = _tenThietBi;
			this.MaPhong = _maPhong;
			this.ViTri = _viTri;
			this.NgaySuDung = _ngaySuDung;
			this.TrangThai = _trangThai;
		}
		
		/// <summary>
		/// Factory for the derived ThietBi type; MaThietBi is not among the arguments and stays 0.
		/// </summary>
		public static ThietBi CreateThietBi(string _tenThietBi, int _maPhong, int _viTri, System.DateTime _ngaySuDung, bool _trangThai)
		{
			ThietBi newThietBi = new ThietBi();
			newThietBi.TenThietBi = _tenThietBi;
			newThietBi.MaPhong = _maPhong;
			newThietBi.ViTri = _viTri;
			newThietBi.NgaySuDung = _ngaySuDung;
			newThietBi.TrangThai = _trangThai;
			return newThietBi;
		}
		#endregion 

		#region Properties		

		///<summary>
		/// This property represents the value of the MaThietBi property.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true), Description(""), DataObjectField(true, true, false), ReadOnly(false)]
		public virtual System.Int32 MaThietBi
		{
			get
			{
				return entityData.MaThietBi;
			}

			set
			{
				// Writing an equal value returns here, so no events fire and EntityState is not
				// touched.
				if(entityData.MaThietBi == value)
					return;
					
				// ColumnChanging receives the old value; ColumnChanged below receives the new one.
				OnColumnChanging(ThietBiColumn.MaThietBi, entityData.MaThietBi);
				// Must be stored before EntityId is synced: the key's setter writes back to this
				// property, and the equality check above then ends the loop.
				entityData.MaThietBi = value;
				// synchronize entity id.
				EntityId.MaThietBi = value;
				// Only Unchanged moves to Changed; Added and other states are left as they are.
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ThietBiColumn.MaThietBi, entityData.MaThietBi);
				OnPropertyChanged("MaThietBi");
			}
		}
		
		///<summary>
		/// This property represents the value of the TenThietBi property.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true), DataObjectField(false, false, true, 50), Description("")]
		public virtual System.String TenThietBi
		{
			get
			{
				return entityData.TenThietBi;
			}

			set
			{
				if(entityData.TenThietBi == value)
					return;
					
				OnColumnChanging(ThietBiColumn.TenThietBi, entityData.TenThietBi);
				entityData.TenThietBi = value;
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ThietBiColumn.TenThietBi, entityData.TenThietBi);
				OnPropertyChanged("TenThietBi");
			}
		}
		
		///<summary>
		/// This property represents the value of the MaPhong property.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true), DataObjectField(false, false, false), Description("")]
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
					
				OnColumnChanging(ThietBiColumn.MaPhong, entityData.MaPhong);
				entityData.MaPhong = value;
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ThietBiColumn.MaPhong, entityData.MaPhong);
				OnPropertyChanged("MaPhong");
			}
		}
		
		///<summary>
		/// This property represents the value of the ViTri property.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true), Description(""), DataObjectField(false, false, false)]
		public virtual System.Int32 ViTri
		{
			get
			{
				return entityData.ViTri;
			}

			set
			{
				if(entityData.ViTri == value)
					return;
					
				OnColumnChanging(ThietBiColumn.ViTri, entityData.ViTri);
				entityData.ViTri = value;
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ThietBiColumn.ViTri, entityData.ViTri);
				OnPropertyChanged("ViTri");
			}
		}
		
		///<summary>
		/// This property represents the value of the NgaySuDung property.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true), DataObjectField(false, false, false), Description("")]
		public virtual System.DateTime NgaySuDung
		{
			get
			{
				return entityData.NgaySuDung;
			}

			set
			{
				if(entityData.NgaySuDung == value)
					return;
					
				OnColumnChanging(ThietBiColumn.NgaySuDung, entityData.NgaySuDung);
				entityData.NgaySuDung = value;
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;
				OnColumnChanged(ThietBiColumn.NgaySuDung, entityData.NgaySuDung);
				OnPropertyChanged("NgaySuDung");
			}
		}
		
		///<summary>
		/// This property represents the value of the TrangThai property.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true), DataObjectField(false, false, false), Description("")]
		public virtual System.Boolean TrangThai
		{
			get
			{
				return entityData.TrangThai;
			}

			set
			{
				if(entityData.TrangThai == value)
					return;
					
				OnColumnChanging(ThietBiColumn.TrangThai, entityData.TrangThai);
				entityData.TrangThai = value;
				if (this.EntityState == EntityState.Unchanged) 
					this.EntityState = EntityState.Changed;

				OnColumnChanged(ThietBiColumn.TrangThai, entityData.TrangThai);
				OnPropertyChanged("TrangThai");
			}
		}
		
		///<summary>
		/// Holds the MaPhongSource value.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[XmlIgnore, Bindable(true), Browsable(false)]
		public virtual PhongHoc MaPhongSource
		{
			// Setting this raises no column events and does not change EntityState.
			get { return entityData.MaPhongSource; }
			set { entityData.MaPhongSource = value; }
		}		
		///<summary>
		/// Collection of HoatDongSuaChua.
		///<para>					
		///</para>
		///</summary>
		///<remarks>
		///</remarks>
		[Bindable(true)]
		public virtual TList<HoatDongSuaChua> HoatDongSuaChuaCollection
		{
			// Never returns null: the data holder creates an empty list on first read.
			get { return entityData.HoatDongSuaChuaCollection; }
			set { entityData.HoatDongSuaChuaCollection = value; }
		}		

		#endregion 

		#region Source Foreign Key Property
		
		#endregion 	

		#region Validation 

		///<summary>
		/// Add Validation Rules and Validates poperty
		///</summary>
		protected override void AddValidationRules()
		{
			// The limit of 50 matches the length given in the DataObjectField attribute on
			// TenThietBi.
			ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("TenThietBi", "Ten Thiet Bi", 50));
		}

		#endregion	
		
		#region TableMetadata
		
		[Browsable(false), XmlIgnore]
		public override string TableName
		{
			get { return "ThietBi"; }
		}
		
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get { 
				// A new array on every call, in the same column order as the properties and
				// ToString.
				string[] str = { "MaThietBi", "TenThietBi", "MaPhong", "ViTri", "NgaySuDung", "TrangThai", }; 
				return str;
			}
		}
		#endregion
		
		#region CancelAdd

		/// <summary>
		/// Add-, Remove-, Clear-, ResetAllState-, CancelChanges- and AcceptChanges-able event handler
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Add-, Remove-, Clear-, ResetAllState-, CancelChanges- and AcceptChanges
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Fires the CancelAddNew event handler
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents )
			{
				// Copied to a local before the null check, so a handler removed between the check
				// and the call cannot cause a null call.
				CancelAddNewEventHandler temp = CancelAddNew;
				if( temp != null )
				{
					temp(this, EventArgs.Empty);
				}
			}
		}
		#endregion
		
		#region IEditableObject

		/// <summary>
		/// A second BeginEdit inside the same edit is ignored, so the first snapshot is the one
		/// CancelEdit restores.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if( !inTxn )
			{
				backupData = entityData.Clone() as ThietBiEntityData;
				inTxn = true;
			}
		}

		void IEditableObject.CancelEdit()
		{
			if( inTxn )
			{
				// Restores the snapshot object itself; any values set after BeginEdit are
				// discarded.
				entityData = backupData;
				backupData = null;
				inTxn = false;
				// check bindingIsNew before the Binding List sets it to false.
				if( bindingIsNew )
				{
					// An item that was added through binding and then cancelled is taken back out
					// of its collection.
					if( parentCollection != null )
						// Remove the cancelled new item from the binding list.
						parentCollection.Remove(this as ThietBi);
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if( inTxn )
			{
				backupData = null; // Clear the backup
				
				// set entity state to added to make it dirty.
				if( IsDirty )
				{
					// A new, dirty item becomes Added here; an existing one moves only from
					// Unchanged to Changed.
					if( bindingIsNew )
					{
						// set the entity to Added state.
						this.EntityState = EntityState.Added;

							bindingIsNew = false;
					}
					else
					{
						if( this.EntityState == EntityState.Unchanged ) 
							this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later CancelEdit will not remove the
				// item.
				bindingIsNew = false;
				inTxn = false;
			}
		}

		#endregion		

		#region IBindingList

		[Browsable(false), XmlIgnore]
		public override object ParentCollection
		{
			get { return parentCollection; }
			// Any value that is not a TList<ThietBi> is stored as null.
			set { parentCollection = value as TList<ThietBi>; }
		}

		/// <summary>
		/// Fires the EntityChanged event, if there is a subscriber.
		/// </summary>
		private void OnEntityChanged()
		{
			// Check if we are not in bulk editting (events suppressed)
			// and that we participate in a collection
			if (!(SuppressEntityEvents || inTxn || parentCollection == null))
			{
				// If there is a matching Entity in the collection, update it too (to supress event raising)
				// This is potentially quite a costly function, but makes the Binding grid update correctly
				// when bulk editting.
                parentCollection.EntityChanged(this as ThietBi);
                
            }
        }

		#endregion		

		#region ICloneable Members

		/// <summary>
		/// Returns a copy of the current entity. 
		/// </summary>
		/// <returns>
		/// A new object that is a copy of the current entity. 
		/// </returns>
		/// <remarks>
		/// The returned object is a clone of this object.
		/// </remarks>
		protected virtual ThietBi Copy(IDictionary existingCopies)
		{
			// A map is created when none is given; it lets every object in the graph be copied
			// exactly once.
			if (existingCopies == null)
			{
				existingCopies = new Hashtable();
			}

			ThietBi copy;

			copy = new ThietBi();
			// Registered before the relations are copied, so a cycle that leads back here resolves
			// to this copy and does not recurse.
			existingCopies.Add(this, copy);
			// Suppressing events keeps the setters from raising column events or updating a parent
			// collection while the copy is filled.
			copy.SuppressEntityEvents = true;
			copy.MaThietBi = MaThietBi;
			copy.TenThietBi = TenThietBi;
			copy.MaPhong = MaPhong;
			copy.ViTri = ViTri;
			copy.NgaySuDung = NgaySuDung;
			copy.TrangThai = TrangThai;
			// A room that has already been copied elsewhere in the graph is reused, so shared
			// references stay shared.
			if (MaPhongSource != null && existingCopies.Contains(MaPhongSource))
				copy.MaPhongSource = existingCopies[MaPhongSource] as PhongHoc;
			else
				copy.MaPhongSource = MakeCopyOf(MaPhongSource, existingCopies) as PhongHoc; 
				// Runs on every copy, whichever branch was taken above; the getter never returns
				// null, so MakeCopyOf always gets a list.
				copy.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>)MakeCopyOf(HoatDongSuaChuaCollection, existingCopies);
			// Set after the fields, so the copy ends up in the source's state whatever the setters
			// did.
			copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}

		/// <summary>
		/// Returns a copy of the current entity. 
		/// </summary>
		/// <returns>
		/// A new object that is a copy of the current instance.
		/// </returns>
		/// <remarks>
		/// The returned object is a clone of this object.
		/// </remarks>
		public virtual ThietBi Copy()
		{
			return Copy(null);
		}

		/// <summary>
		/// Implemenation of the ICloneable interface Clone method
		/// calls the Copy() method
		/// </summary>
		public object Clone()
		{
			return Copy(null);
		}

		/// <summary>
		/// Creates a new entity that is a copy of the current instance.
		/// </summary>
		/// <param name="existingCopies">A list of existing copies. It is used to support nested DeepCopy.</param>
		/// <returns>
		/// A new entity that is a copy of this instance.
		/// </returns>
		public object Clone(IDictionary existingCopies)
		{
			return Copy(existingCopies);
		}

		/// <summary>
		/// Returns a copy of the object, with a new identity.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			// Null in gives null out; a type that is not ICloneable throws NotSupportedException.
			if (x == null) return null;
			if (x is ICloneable) return ((ICloneable)x).Clone();

			throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Returns a copy of the object, with a new identity.
		/// </summary>
		/// <param name="x">Object to copy</param>
		/// <param name="existingCopies">A list of existing copies. It is used to support nested DeepCopy.</param>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null) return null;

			// ICloneableEx is tried first so that the shared copy map is passed on; plain
			// ICloneable copies cannot see it.
			if (x is ICloneableEx)
			{
				return ((ICloneableEx)x).Clone(existingCopies);
			}
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}

			throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
		}
		#endregion

		#region DeepCopy
		/// <summary>
		/// Makes a deep copy of current entity. 
		/// </summary>
		/// <returns>	
		/// A new entity that is a deep copy of this instance.
		/// </returns>
		/// <remarks>		
		/// The method creates a new and independent copy of the original where the copying takes place
		/// over the entire object tree.
		/// </remarks>
		public virtual ThietBi DeepCopy()
		{
			return EntityHelper.Clone<ThietBi>(this as ThietBi);
		}
		#endregion

		#region AcceptChanges

		/// <summary>
		/// Cancels the current edit operation.
		/// </summary>
		public override void CancelChanges()
		{
			// Cancel edits in progress
			((IEditableObject)this).CancelEdit();
			// Runs after CancelEdit, so this reset also replaces what CancelEdit restored.
			entityData = null;
			if( _originalData != null )
			{
				// A clone, so later edits cannot alter the AcceptChanges snapshot.
				entityData = _originalData.Clone() as ThietBiEntityData;
			}
			else
			{
				// in case we are in the middle of a EndEdit/AddNew operation.
				entityData = new ThietBiEntityData();
			}
		}

		/// <summary>
		/// Resets the object's state to unchanged by accepting the modifications.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base call, so it holds the state that call leaves
			// behind.
			base.AcceptChanges();
			_originalData = null;
			_originalData = entityData.Clone() as ThietBiEntityData;
		}
		#endregion

		#region IsPropertyChanged

		/// <summary>
		/// Determines if a property value has unsaved changes.
		/// </summary>
		/// <param name="column">The <see cref="ThietBiColumn"/> to check.</param>
		public bool IsPropertyChanged(ThietBiColumn column)
		{
			if (_originalData == null) return false;
			switch (column)
			{
				case ThietBiColumn.MaThietBi:
					return entityData.MaThietBi != _originalData.MaThietBi;
				case ThietBiColumn.TenThietBi:
					return entityData.TenThietBi != _originalData.TenThietBi;
				case ThietBiColumn.MaPhong:
					return entityData.MaPhong != _originalData.MaPhong;
				case ThietBiColumn.ViTri:
					return entityData.ViTri != _originalData.ViTri;
				case ThietBiColumn.NgaySuDung:
					return entityData.NgaySuDung != _originalData.NgaySuDung;
				case ThietBiColumn.TrangThai:
					return entityData.TrangThai != _originalData.TrangThai;
				default:
					return false;
			}
		}

		/// <summary>
		/// Determines if one or more property values have unsaved changes.
		/// </summary>
		public bool HasDataChanged()
		{
			bool result = false;
			// Short-circuits once one column differs.
			if (_originalData == null) return result;
			result = result || entityData.MaThietBi != _originalData.MaThietBi;
			result = result || entityData.TenThietBi != _originalData.TenThietBi;
			result = result || entityData.MaPhong != _originalData.MaPhong;
			result = result || entityData.ViTri != _originalData.ViTri;
			result = result || entityData.NgaySuDung != _originalData.NgaySuDung;
			result = result || entityData.TrangThai != _originalData.TrangThai;
			return result;
		}
		#endregion

		#region GetOriginalEntity
		/// <summary>
		/// Returns a typed value of <see cref="ThietBi"/> that represents the original instance of 
		/// this object when the object instance was created and filled from the properties. 
		/// </summary>
		/// <returns>Returns a <see cref="ThietBi"/> object.</returns>
		public ThietBi GetOriginalEntity()
		{
			// The copy built from the snapshot goes through CreateThietBi, so its MaThietBi is 0
			// and its state is Added.
			if (_originalData != null)
				return CreateThietBi(_originalData.TenThietBi, _originalData.MaPhong, _originalData.ViTri, _originalData.NgaySuDung, _originalData.TrangThai);
			else
				return (ThietBi)this.Clone();
		}
		#endregion
		
		#region Equals/GetHashCode
		/// <summary>
		/// Equalses the specified object1.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <returns></returns>
		public override bool Equals(object Object1)
		{
			// DBNull is treated like null.
			if (Object1 == null || Object1 == System.DBNull.Value)
				return false;

			if (!(Object1 is ThietBiBase))
				return false;

			return ValueEquals((ThietBiBase)this, (ThietBiBase)Object1);
		}

		/// <summary>
		/// Returns a hash code for the entity. 
		/// </summary>
		/// <returns>
		/// A hash code for the entity that is suitable for use in hashing algorithms and data structures such as a hash table.
		/// </returns>
		public override int GetHashCode()
		{
			// Built from every column, so changing any of them changes the hash; do not edit an
			// entity while it is a key in a hash table. A null name hashes like an empty string.
			return MaThietBi.GetHashCode() ^ ((TenThietBi == null) ? String.Empty : TenThietBi.ToString()).GetHashCode() ^ MaPhong.GetHashCode() ^ ViTri.GetHashCode() ^ NgaySuDung.GetHashCode() ^ TrangThai.GetHashCode();
		}

		/// <summary>
		/// Equalses the specified to object.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns></returns>
		public virtual bool Equals(ThietBiBase toObject)
		{
			if (toObject == null) return false;
			return ValueEquals(this, toObject);
		}

		/// <summary>
		/// Values the equals.
		/// </summary>
		/// <param name="Object1">The object1.</param>
		/// <param name="Object2">The object2.</param>
		/// <returns></returns>
		public static bool ValueEquals(ThietBiBase Object1, ThietBiBase Object2)
		{
			// Two nulls are equal; one null and one non-null are not.
			if (Object1 == null && Object2 == null)
				return true;

			if ((Object1 == null && Object2 != null) || (Object1 != null && Object2 == null))
				return false;

			// Only the six columns are compared; EntityState, the room and the repair list are
			// ignored.
			bool equal = true;
			if (Object1.MaThietBi != Object2.MaThietBi)
				equal = false;

			// A null name equals only another null name.
			if (Object1.TenThietBi != null && Object2.TenThietBi != null)
			{
				if (Object1.TenThietBi != Object2.TenThietBi)
					equal = false;
			}
			else if ((Object1.TenThietBi == null && Object2.TenThietBi != null) ||
                (Object1.TenThietBi != null && Object2.TenThietBi == null))
			{
				equal = false;
			}			if (Object1.MaPhong != Object2.MaPhong)
				equal = false;

			if (Object1.ViTri != Object2.ViTri)
				equal = false;

			if (Object1.NgaySuDung != Object2.NgaySuDung)
				equal = false;

			if (Object1.TrangThai != Object2.TrangThai)
				equal = false;

			return equal;
		}
		#endregion

		#region IComponent Members

		/// <summary>
		/// Identifies the container this component belongs to, if any.
		/// </summary>
		/// <remarks>
		/// <seealso cref="System.ComponentModel.IComponent.Site"/>
		/// </remarks>
		[XmlIgnore, SoapIgnore, Browsable(false)]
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

		private ISite _site = null;

		/// <summary>
		/// Adds a System.EventHandler to listen to the System.ComponentModel.Component.Disposed event on the component.
		/// </summary>
		/// <remarks>
		/// <seealso cref="System.ComponentModel.IComponent.Disposed"/>
		/// </remarks>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		#endregion

		#region Dispose
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{
			// free other managed objects that implement
			// IDisposable only
			parentCollection = null;
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Performs the actual disposing of the object.
		/// </summary>
		/// <param name="disposing">
		/// If true, indicates that the Dispose was called and not the finalizer.
		/// When true, it instructs the object to dispose all referenced objects.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Check whether Dispose was called rather than the finalizer.
			if (disposing)
			{
				// Call the client event handler Disposed.
				if (Disposed != null)
					Disposed(this, EventArgs.Empty);
			}
		}

		#endregion

		#region IEntityId<ThietBiKey> Members
		[XmlIgnore]
		public virtual ThietBiKey EntityId
		{
			get
			{ 
				// Created on first read and bound to this entity; the constructor's write-back of
				// the same id stops at the setter's equality check.
				if (_entityId == null)
				{
					_entityId = new ThietBiKey(this);
				}
                return _entityId; 
			}
			set
			{
				if (value != null)
				{
					// Binds the key to this entity but does not copy the key's id into MaThietBi.
					value.Entity = this;
				}
                _entityId = value;
			}
		}
		private ThietBiKey  _entityId;
		#endregion

		#region EntityState / EntityTrackingKey
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			get { return entityData.EntityState; }
			set { entityData.EntityState = value; }
		}
		
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built on first read and kept; for example, MaThietBi 7 gives "ThietBi|7".
				if (entityTrackingKey == null)
					entityTrackingKey = new StringBuilder("ThietBi")
						.Append("|").Append(MaThietBi.ToString()).ToString();
				return entityTrackingKey; 
			}
			set
			{
				// A null value is ignored, so the key cannot be cleared here.
				if (value != null)
					entityTrackingKey = value;
            }
        }
		#endregion
		#region ToString
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </summary>
		public override string ToString()
		{
			// {6} is the line break, {7} the runtime type, and {8} an error line that appears only
			// when Error is not empty. The invariant culture keeps the date format the same on
			// every machine.
			return string.Format(CultureInfo.InvariantCulture, "{7}{6}- MaThietBi: {0}{6}- TenThietBi: {1}{6}- MaPhong: {2}{6}- ViTri: {3}{6}- NgaySuDung: {4}{6}- TrangThai: {5}{6}{8}",
				MaThietBi,
				(TenThietBi == null) ? String.Empty : TenThietBi.ToString(),
				MaPhong,
				ViTri,
				NgaySuDung,
				TrangThai,
				Environment.NewLine, this.GetType(),
				Error.Length == 0 ? String.Empty : String.Format("- Error: {0}\n", Error)
			);
		}
		#endregion

		#region Delegate Code

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column that is changing value.</param>
		public virtual void OnColumnChanging(ThietBiColumn column)
		{
			// The event receives a null value.
			this.OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that has changed value.</param>
		public virtual void OnColumnChanged(ThietBiColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The column that is changing value.</param>
		/// <param name="value">The values it is changing to.</param>
		public virtual void OnColumnChanging(ThietBiColumn column, object value)
		{
			// A tracked entity that is not new is dropped from EntityManager on its first change
			// unless changed entities are tracked. This runs even while events are suppressed.
			if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(entityTrackingKey);
			if (!SuppressEntityEvents)
			{
				ThietBiEventHandler handler = ColumnChanging;
				if(handler != null)
				{
					handler(this, new ThietBiEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The column that has changed value.</param>
		/// <param name="value">The value it has been changed to.</param>
		public virtual void OnColumnChanged(ThietBiColumn column, object value)
		{
			if (!SuppressEntityEvents)
			{
				ThietBiEventHandler handler = ColumnChanged;
				if(handler != null)
				{
					handler(this, new ThietBiEventArgs(column, value));
				}
				// The parent collection is told only when events are not suppressed.
				OnEntityChanged();
			}
		}
		#endregion
		
		#region ThietBiEntityData Struct
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ThietBiEntityData : ICloneable, ICloneableEx
		{			
			/// <summary> 
			/// Current EntityState
			/// </summary>			
			[XmlIgnore, Browsable(false)]
			public EntityState EntityState
			{
				// Defaults to Added, so new data counts as unsaved until its state is set.
				get { return currentEntityState; }
				set { currentEntityState = value; }
			}	EntityState currentEntityState = EntityState.Added;	
			/// <summary>
			/// Current MaThietBi
			/// </summary>
			public System.Int32 MaThietBi;
			/// <summary>
			/// Current TenThietBi
			/// </summary>
			public System.String TenThietBi = null;
			/// <summary>
			/// Current MaPhong
			/// </summary>
			public System.Int32 MaPhong = (int)0;
			/// <summary>
			/// Current ViTri
			/// </summary>
			public System.Int32 ViTri = (int)0;
			/// <summary>
			/// Current NgaySuDung
			/// </summary>
			public System.DateTime NgaySuDung = DateTime.MinValue;
			/// <summary>
			/// Current TrangThai
			/// </summary>
			public System.Boolean TrangThai = false;
			
			
				/// <summary> 
			/// Current MaPhongSource 
			/// </summary>
			[XmlIgnore, Browsable(false)]
			public virtual PhongHoc MaPhongSource
			{
				get
				{ return _maPhongSource; }
				set
				{ _maPhongSource = value; }
			}			PhongHoc _maPhongSource = null; 
			/// <summary>
			/// Current HoatDongSuaChuaCollection
			/// </summary>
			public TList<HoatDongSuaChua> HoatDongSuaChuaCollection
			{
				get
				{
					// Created lazily, so the list is never null to callers.
					if( _hoatDongSuaChuaMaThietBi == null )
					{	
						_hoatDongSuaChuaMaThietBi = new TList<HoatDongSuaChua>();
					}
					return _hoatDongSuaChuaMaThietBi;
				}
				set { _hoatDongSuaChuaMaThietBi = value; }
			}			private TList<HoatDongSuaChua> _hoatDongSuaChuaMaThietBi;
			
			#region ICloneable Members
			
			public object Clone()
			{
				ThietBiEntityData copy = new ThietBiEntityData();
	
				copy.MaThietBi = this.MaThietBi;
				copy.TenThietBi = this.TenThietBi;
				copy.MaPhong = this.MaPhong;
				copy.ViTri = this.ViTri;
				copy.NgaySuDung = this.NgaySuDung;
				copy.TrangThai = this.TrangThai;
				// Copies relations without a copy map, so shared references within the graph are
				// copied separately.
				if (this.MaPhongSource != null)
					copy.MaPhongSource = ThietBiBase.MakeCopyOf(this.MaPhongSource) as PhongHoc; 
				// Checks the field and not the property, so no empty list is created just for
				// cloning.
				if (this._hoatDongSuaChuaMaThietBi != null)
					copy.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>)ThietBiBase.MakeCopyOf(this.HoatDongSuaChuaCollection);
				copy.EntityState = this.EntityState;			
				return copy;
			}

			public object Clone(IDictionary existingCopies)
			{
				if (existingCopies == null)
					existingCopies = new Hashtable();

				ThietBiEntityData copy = new ThietBiEntityData();
	
				copy.MaThietBi = this.MaThietBi;
				copy.TenThietBi = this.TenThietBi;
				copy.MaPhong = this.MaPhong;
				copy.ViTri = this.ViTri;
				copy.NgaySuDung = this.NgaySuDung;
				copy.TrangThai = this.TrangThai;
				// Reuses a room that has already been copied elsewhere in the graph.
				if (this.MaPhongSource != null && existingCopies.Contains(this.MaPhongSource))
					copy.MaPhongSource = existingCopies[this.MaPhongSource] as PhongHoc;
				else
					copy.MaPhongSource = ThietBiBase.MakeCopyOf(this.MaPhongSource, existingCopies) as PhongHoc; 					copy.HoatDongSuaChuaCollection = (TList<HoatDongSuaChua>)ThietBiBase.MakeCopyOf(this.HoatDongSuaChuaCollection, existingCopies);
				copy.EntityState = this.EntityState;
				return copy;
			}
		    #endregion
		}
		#endregion		

	}
}
