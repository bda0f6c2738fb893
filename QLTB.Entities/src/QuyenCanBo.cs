/*
 * Defines the QuyenCanBo permission entity. Its values live in a nested QuyenCanBoEntityData
 * holder, kept in up to three copies: the live data, a snapshot taken by AcceptChanges for
 * comparing and restoring, and a backup taken by IEditableObject.BeginEdit for cancelling an edit.
 * Property setters raise ColumnChanging, update the data and the key, move the state from
 * Unchanged to Changed, then raise ColumnChanged, notify the parent TList and raise
 * PropertyChanged. Copy walks the object graph with a dictionary of finished copies. Equality
 * compares MaQuyen and TenQuyen.
 */
#region Using Directives
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Entities.Validation;
#endregion

namespace QLTB.Entities
{
	#region QuyenCanBoBase
	/// <summary>
	/// This object represents the properties and methods of a QuyenCanBo.
	/// </summary>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class QuyenCanBoBase : EntityBase, IQuyenCanBo, IEntityId<QuyenCanBoKey>, IEntity, ICloneable, ICloneableEx, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{	
		#region Delegates

		/// <summary>
		/// The backing fields are NonSerialized, so subscribers are not carried along when the
		/// entity is serialized. Both events are raised only while SuppressEntityEvents is false.
		/// </summary>
		[field: NonSerialized]
		public event QuyenCanBoEventHandler ColumnChanging;
		[field: NonSerialized]
		public event QuyenCanBoEventHandler ColumnChanged;
		
		#endregion Delegates
	
		#region Variable Declarations
		/// <summary>
		/// The live values. Property getters and setters use this object, and CancelEdit or
		/// CancelChanges can replace it wholesale.
		/// </summary>
		private QuyenCanBoBase.QuyenCanBoEntityData entityData;
		/// <summary>
		/// Snapshot set by AcceptChanges. IsPropertyChanged and HasDataChanged compare against it,
		/// and CancelChanges restores from it.
		/// </summary>
		private QuyenCanBoBase.QuyenCanBoEntityData _originalData;
		/// <summary>
		/// Copy taken at BeginEdit and put back by CancelEdit; it is null outside an edit.
		/// </summary>
		private QuyenCanBoBase.QuyenCanBoEntityData backupData;
		/// <summary>
		/// True between BeginEdit and EndEdit or CancelEdit. While it is true, OnEntityChanged does
		/// not notify the parent list, and a second BeginEdit keeps the first backup.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Built from MaQuyen the first time EntityTrackingKey is read, and not rebuilt when
		/// MaQuyen changes later.
		/// </summary>
		private string entityTrackingKey;
		/// <summary>
		/// Set through ParentCollection. CancelEdit removes a binding-new item from it, and
		/// OnEntityChanged reports changes to it.
		/// </summary>
		[NonSerialized]
		private TList<QuyenCanBo> parentCollection;

		#endregion

		#region Constructors

		public QuyenCanBoBase()
		{
			this.entityData = new QuyenCanBoEntityData();
			this.backupData = null;
		}

		/// <summary>
		/// TenQuyen is set through its property, so column events fire. The state stays Added,
		/// because a new data holder starts in that state.
		/// </summary>
		public QuyenCanBoBase(string _tenQuyen)
		{
			this.entityData = new QuyenCanBoEntityData();
			this.backupData = null;

			this.TenQuyen = _tenQuyen;
		}

		/// <summary>
		/// MaQuyen stays 0 here; its DataObjectField attribute marks it as the identity column.
		/// </summary>
		public static QuyenCanBo CreateQuyenCanBo(string _tenQuyen)
		{
			QuyenCanBo newQuyenCanBo = new QuyenCanBo();
			newQuyenCanBo.TenQuyen = _tenQuyen;
			return newQuyenCanBo;
		}
		#endregion Constructors

		#region Public Properties
		
		/// <summary>
		/// The DataObjectField arguments mark this as the primary key, an identity column and not
		/// nullable for data-source controls.
		/// </summary>
		[DataObjectField(true, true, false), Bindable(BindableSupport.Yes), ReadOnlyAttribute(false), Description("")]		
		public virtual int MaQuyen
		{
			get{ return this.entityData.MaQuyen; }
			
			set
			{
				// Assigning the current value returns with no events. This check also ends the
				// round trip through EntityId, whose setter writes the same value back here.
				if(this.entityData.MaQuyen == value)
				{
					return;
				}

				this.OnColumnChanging(QuyenCanBoColumn.MaQuyen, this.entityData.MaQuyen);
				this.entityData.MaQuyen = value;
				// Keeps the cached key in step; reading EntityId creates the key if it does not
				// exist yet.
				EntityId.MaQuyen = value;
				// Only Unchanged moves to Changed, so an Added entity stays Added and is not
				// turned into an update.
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				this.OnColumnChanged(QuyenCanBoColumn.MaQuyen, this.entityData.MaQuyen);
				this.OnPropertyChanged("MaQuyen");
			}
		}
	
		/// <summary>
		/// Maximum length 100 and nullable, matching the StringMaxLength rule in
		/// AddValidationRules.
		/// </summary>
		[DataObjectField(false, false, true, 100), Bindable(BindableSupport.Yes), Description("")]		
		public virtual string TenQuyen
		{
			get{ return this.entityData.TenQuyen; }
			
			set
			{
				// String equality compares text, so assigning equal text raises no events and
				// leaves the state as it is.
				if(this.entityData.TenQuyen == value)
				{
					return;
				}

				this.OnColumnChanging(QuyenCanBoColumn.TenQuyen, this.entityData.TenQuyen);
				this.entityData.TenQuyen = value;
				if (this.EntityState == EntityState.Unchanged)
				    this.EntityState = EntityState.Changed;
				this.OnColumnChanged(QuyenCanBoColumn.TenQuyen, this.entityData.TenQuyen);
				this.OnPropertyChanged("TenQuyen");
			}
		}			

		/// <summary>
		/// 	Gets or sets the TList&lt; CanBo&gt; associated with the TList&lt; QuyenCanBo&gt;.
		/// </summary>
		[Bindable(BindableSupport.Yes)]		
		public virtual TList<CanBo> CanBoCollection
		{
			// Reading never returns null, because the data holder creates an empty list on first
			// access. Setting the list raises no events and does not change EntityState.
			get{return this.entityData.CanBoCollection;}
			set{this.entityData.CanBoCollection = value;}
		}
		
		#endregion Properties

		#region Validation/Change Tracking  Methods
		/// <summary>
		/// Limits TenQuyen to 100 characters and uses "Ten Quyen" as the display name in messages.
		/// </summary>
		protected override void AddValidationRules() {
		    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TenQuyen", "Ten Quyen",100));          
		}
		
		#region Extra OM stuff
		/// <summary>
		/// 	Gets the name of the database table this object maps to.
		/// </summary>
		/// <value>The table name.</value>
		[XmlIgnore, Browsable(false)]
		public override string TableName
		{
			get { return "QuyenCanBo"; }
		}

		/// <summary>
		/// 	Gets the name of the table columns.  This is used in conjunction with the TableName
		///		and TableSchema properties if the database table/view columns do not map 1:1 with the 
		///		OM object properties.
		///		<para>
		///		If you have a CanBoEntity with a Property named 'PropertyName' 
		///		that maps to a table/view column named 'col_property_name' this property would contain a string
		///		that joined all of the column names into a string seperated by one of the defined delimiters 
		///		EntityBase.Delemiters.  Check the User's Manual to see the available Delimiters.
		///		</para>
		///		<para>
		///		Example:
		///		</para>
		///		<code>
		///			return 	col_property_name 
		///		</code>
		///		
		/// </summary>
		/// <value>A string array containing the TableColumns names.</value>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get 
			{
				// The order follows the enum, MaQuyen then TenQuyen, and the names are the enum
				// member names.
				string[] columns = new string[2];
				
				columns[0] = QuyenCanBoColumn.MaQuyen.ToString();
				columns[1] = QuyenCanBoColumn.TenQuyen.ToString();
				
				return columns;
			}
		}
		#endregion
		
		#endregion
		
		#region Cancel New Event
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Copying the delegate into a local keeps the null check and the call on the same
		/// subscriber list.
		/// </summary>
		public void OnCancelAddNew()
		{
			if (SuppressEntityEvents)
				return;

			CancelAddNewEventHandler handler = CancelAddNew;
			if(handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		#endregion


		#region IEditableObject Members
		void IEditableObject.BeginEdit()
		{
			// A repeated BeginEdit keeps the first backup, so CancelEdit returns to the state
			// before the first call.
			if (!inTxn)
			{
				this.backupData = this.entityData.Clone() as QuyenCanBoEntityData;
				inTxn = true;
			} 
		}

		void IEditableObject.CancelEdit()
		{
			if (inTxn) 
			{
				// Restores the pre-edit data, including its EntityState, and discards every edit
				// since BeginEdit; no column events are raised for the restored values.
				this.entityData = this.backupData;
				this.backupData = null;
				inTxn = false;
				// When bindingIsNew is set, the cancelled item is also removed from its parent
				// list.
				if(this.bindingIsNew)
				{
					if(this.parentCollection != null)
					{
						this.parentCollection.Remove(this as QuyenCanBo);
					}
				}
			}
		}

		void IEditableObject.EndEdit()
		{
			if (inTxn) 
			{
				this.backupData = null;
				// When IsDirty reports changes, a binding-new item becomes Added; otherwise an
				// Unchanged item moves to Changed.
				if (this.IsDirty) 
				{
					if (this.bindingIsNew) 
					{
						EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else
					{
						if (this.EntityState == EntityState.Unchanged)
				    		this.EntityState = EntityState.Changed;
					}
				}
				// Cleared even when nothing changed, so a later CancelEdit no longer removes the
				// item from its list.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
			
		#endregion

		#region Parent Container Property
        /// <summary>
		/// 	Gets or sets the parent container.
		/// </summary>
		/// <value>The parent collection.</value>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// The as-cast stores null for any object that is not a TList<QuyenCanBo>.
			set { this.parentCollection = value as TList<QuyenCanBo>; }
		}
		
		private void OnEntityChanged()
		{
			// Edits made inside a BeginEdit transaction are not reported to the parent list.
			if (SuppressEntityEvents || this.inTxn || this.parentCollection == null )
			{
				return;
			}
			
			parentCollection.EntityChanged(this as QuyenCanBo);
		}
        #endregion

		#region ICloneable	

		protected virtual QuyenCanBo Copy(IDictionary existingCopies)
		{
			if(existingCopies == null)
			{
				existingCopies = new Hashtable();  // We'll use hashtable cuz we don't really wnat to override equals and gethashcode  in these objects
			}
			
			// Copying MaQuyen through the setter also updates the key of the copy.
			QuyenCanBo copy =  new QuyenCanBo();	
			existingCopies.Add(this, copy); // We do this in case there are circular references in the object graph

			// Suppressing events keeps the setters from raising column events on the copy. Copying
			// EntityState last overwrites the Added state that a new entity starts with.
			copy.SuppressEntityEvents = true;
				copy.MaQuyen = this.MaQuyen;
				copy.TenQuyen = this.TenQuyen;
				// The same dictionary is passed on when the list supports ICloneableEx, so
				// references that point back into the graph map to a single copy.
				copy.CanBoCollection = (TList<CanBo>) QuyenCanBoBase.MakeCopyOf(this.CanBoCollection, existingCopies); 
					copy.EntityState = this.EntityState;
			copy.SuppressEntityEvents = false;
			return copy;
		}
		
		/// <summary>
		/// Starts a fresh graph copy; Clone() does the same but returns object.
		/// </summary>
		public virtual QuyenCanBo Copy()
		{
			return this.Copy(null);
		}
				
		public object Clone()
		{
			return this.Copy(null);
		}
		
		public object Clone(IDictionary existingCopies)
		{
			return this.Copy(existingCopies);
		}
		
		/// <summary>
		/// Null gives null, and anything that is not ICloneable throws NotSupportedException.
		/// </summary>
		public static object MakeCopyOf(object x)
		{
			if (x == null)
				return null;

			if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		/// ICloneableEx is preferred so the existingCopies map is passed down; a plain ICloneable
		/// object is cloned without it.
		/// </summary>
		public static object MakeCopyOf(object x, IDictionary existingCopies)
		{
			if (x == null)
				return null;

			if (x is ICloneableEx)
			{
				return ((ICloneableEx) x).Clone(existingCopies);
			}
			else if (x is ICloneable)
			{
				return ((ICloneable) x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable or IClonableEx Interface.");
			}
		}
		
		/// <summary>
		/// Uses EntityHelper.Clone instead of the Copy path above.
		/// </summary>
		public virtual QuyenCanBo DeepCopy()
		{
			return EntityHelper.Clone<QuyenCanBo>(this as QuyenCanBo);
		}
		
		#endregion
		
		#region AcceptChanges
		public override void CancelChanges()
		{
			// CancelEdit first closes any open edit, then the data is replaced from the snapshot.
			// Without an AcceptChanges snapshot, the entity resets to empty data: MaQuyen 0,
			// TenQuyen null, state Added. No column events are raised.
			IEditableObject obj = this as IEditableObject;
			obj.CancelEdit();
			this.entityData = null;
			if(_originalData != null)
			{
				this.entityData = this._originalData.Clone() as QuyenCanBoEntityData;
			}
			else
			{
				this.entityData = new QuyenCanBoEntityData();
			}
		}
		
		/// <summary>
		/// 	Accepts the changes made to this object. It resets the Start and EntityState properties.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();

			// Reset the starting values.....
			this._originalData = null;
			// The clone is taken after base.AcceptChanges, so the snapshot holds the state the
			// base leaves.
			this._originalData = this.entityData.Clone() as QuyenCanBoEntityData;
		}

		public bool IsPropertyChanged(QuyenCanBoColumn column)
		{
			bool rVal = false;
			if (this._originalData == null) return rVal;
			// Compares the live value with the AcceptChanges snapshot. Example: after
			// AcceptChanges with TenQuyen "A", setting "B" makes TenQuyen report true and MaQuyen
			// false.
			switch(column)
			{
				case QuyenCanBoColumn.MaQuyen:
					return this.entityData.MaQuyen != this._originalData.MaQuyen;
				case QuyenCanBoColumn.TenQuyen:
					return this.entityData.TenQuyen != this._originalData.TenQuyen;
				// An unknown column asserts in debug builds and returns false.
				default:
					Debug.Assert(false, "Unable to determine the property.");
					break;
			}
			
			return rVal; // should never hit this..
		}

		public bool HasDataChanged()
		{
			bool rVal = false;
			// Evaluation stops at the first differing column; the child list and EntityState are
			// not compared.
			if (this._originalData == null) return rVal;
			rVal = rVal || this.entityData.MaQuyen != this._originalData.MaQuyen;
			rVal = rVal || this.entityData.TenQuyen != this._originalData.TenQuyen;
			return rVal;
		}

		public QuyenCanBo GetOriginalEntity()
		{
			// With a snapshot, the result carries only the original TenQuyen, with MaQuyen 0 and
			// the Added state of a new entity. Without a snapshot, a full copy of the current
			// entity is returned.
			if (this._originalData != null)
				return QuyenCanBo.CreateQuyenCanBo(this._originalData.TenQuyen);
			else
				return (QuyenCanBo)this.Clone();
		}
		#endregion

		#region Static Methods
		
		public override bool Equals(object Object1)
		{
			// Null, DBNull or an object that is not a QuyenCanBoBase gives false; otherwise the
			// values are compared.
			return Object1 == null || Object1 == DBNull.Value || Object1 as QuyenCanBoBase == null ? false : ValueEquals(this, (QuyenCanBoBase)Object1);
		}
		public override int GetHashCode()
		{
			// Hashes the same two fields that Equals compares, and a null TenQuyen hashes as the
			// empty string. Example: MaQuyen 5 with TenQuyen null gives 5.GetHashCode() ^
			// "".GetHashCode(). The hash changes whenever either field changes.
			return this.MaQuyen.GetHashCode() ^ ( this.TenQuyen == null ? String.Empty : this.TenQuyen.ToString()).GetHashCode();
		}
		
		public virtual bool Equals(QuyenCanBoBase toObject)
		{
			if (toObject == null)
				return false;
			else
				return ValueEquals(this, toObject);
		}
		
		/// <summary>
		/// Only MaQuyen and TenQuyen count; EntityState, the key and the child list are ignored.
		/// Two null TenQuyen values are equal, while one null and one non-null are unequal.
		/// </summary>
		public static bool ValueEquals(QuyenCanBoBase Object1, QuyenCanBoBase Object2)
		{
			// if both are null then they are equal since we couldn't get this far if one was
			if (Object1 == null && Object2 == null)
				return true;
			
			// if only one is null then they are not equal
			if (Object1 == null ^ Object2 == null)
				return false;
				
			// start off assuming they are equal
			bool rVal = true;
			
			if (Object1.MaQuyen != Object2.MaQuyen)
				rVal = false;
			if(Object1.TenQuyen != null && Object2.TenQuyen != null)
			{
				if (Object1.TenQuyen != Object2.TenQuyen)
					rVal = false;
			}
			else
			{
				// Reached when at least one value is null; the XOR is true only when exactly one
				// is null.
				if( Object1.TenQuyen == null ^ Object2.TenQuyen == null)
				{
					rVal = false;
				}
			}
			
			return rVal;
		}
		
		#endregion
		
		#region IComponent Members

		private System.ComponentModel.ISite _site = null;
		
		/// <summary>
		/// Gets or sets the site of the QuyenCanBo.
    	/// 
	    /// </summary>
		/// <value>Returns System.ComponentModel.ISite.</value>
		[XmlIgnore]
		[SoapIgnore]
		[BrowsableAttribute(false)]
		public System.ComponentModel.ISite Site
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
		
		#region IDisposable Members

		/// <summary>
		/// Occurs when the component is disposed by a call to the 
    	/// System.ComponentModel.IComponent.Dispose method.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler Disposed;
        
        /// <summary>
		/// Releases all resources used by the System.ComponentModel.MarshalByValueComponent.
	    /// </summary>
		public virtual void Dispose()
		{
			// The link to the parent list is cleared before Disposed is raised.
			this.parentCollection = null;
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
        
		
		protected virtual void Dispose(bool disposing)
		{
			// Disposed is raised only on the explicit Dispose path; nothing else is released here.
			if (disposing)
			{
				if(this.Disposed != null)
					this.Disposed(this, EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEntityPKId Interface
		
		private QuyenCanBoKey _entityId;
		
		[XmlIgnore]		
		public virtual QuyenCanBoKey EntityId
		{
			get
			{ 
				// Created on first read with this entity as its owner, copying the current
				// MaQuyen.
				if (_entityId == null)
				{
					_entityId = new QuyenCanBoKey(this);
				}
				return _entityId;
			}
			set
			{
				// An assigned key is bound to this entity, so later key changes write through to
				// it.
				if (value != null){ value.Entity = this;}
				_entityId = value;
			}
		}
		#endregion

		#region Entity Changed / Entity Changed / Entity Tracking / Column Changed / Column Changing
		
		[Browsable(false), XmlIgnore]
		public override EntityState EntityState
		{
			// The state lives in the data holder, so restoring or replacing entityData also
			// restores the state.
			get { return entityData.EntityState; }
			set 
			{ 
				entityData.EntityState = value;
			}
		}
		
		[XmlIgnore()]
		public override String EntityTrackingKey
		{
			get
			{
				// Example: MaQuyen 7 gives "QuyenCanBo|7". The key is computed once and stays the
				// same after MaQuyen changes unless it is set explicitly.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = new StringBuilder("QuyenCanBo").Append("|").Append( this.MaQuyen.ToString()).ToString(); 
					
				return this.entityTrackingKey;

			}
			set
			{
				// Null assignments are ignored and the current key is kept.
				if (value != null)
				    this.entityTrackingKey = value;
			}
		}

		public override string ToString()
		{
			// The type name ({3}) comes first, then each field on its own line, and an error line
			// only when Error is not empty.
			return string.Format(CultureInfo.InvariantCulture, "{3}{2}- MaQuyen: {0}{2}- TenQuyen: {1}{2}{4}", this.MaQuyen, this.TenQuyen == null ? String.Empty : this.TenQuyen.ToString(), Environment.NewLine, this.GetType(), this.Error.Length == 0 ? String.Empty :  string.Format("- Error: {0}\n", this.Error));
		}
		
		public virtual void OnColumnChanging(QuyenCanBoColumn column)
		{
			// Reports the change with a null value.
			this.OnColumnChanging(column, null);
		}
		
		public virtual void OnColumnChanged(QuyenCanBoColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		public virtual void OnColumnChanging(QuyenCanBoColumn column, object value)
		{
			// A tracked, persisted entity stops being tracked when changed entities are not tracked
			if (	this.IsEntityTracked 
					&& this.EntityState != EntityState.Added 
					&& !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.entityTrackingKey);
			}
			
			// Tracking is adjusted even when events are suppressed; only the event itself is
			// skipped.
			if(!SuppressEntityEvents)
			{
				QuyenCanBoEventHandler handler = this.ColumnChanging;
				if(handler != null)
				{
					handler(this, new QuyenCanBoEventArgs(column, value));
				}
			}
		}
			
		public virtual void OnColumnChanged(QuyenCanBoColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				QuyenCanBoEventHandler handler = this.ColumnChanged;
				if(handler != null)
				{
					handler(this, new QuyenCanBoEventArgs(column, value));
				}
			
				// The parent list is notified only after the ColumnChanged handlers run, and not
				// at all while events are suppressed.
				this.OnEntityChanged();
			}
		}
		
		#endregion

		#region QuyenCanBoEntityData
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class QuyenCanBoEntityData : ICloneable, ICloneableEx
		{
			
			/// <summary>
			/// Public fields, so the entity and its clones read and write the values directly.
			/// </summary>
			public int MaQuyen;

			public string TenQuyen = null;

			/// <summary>
			/// Null until the first read through CanBoCollection, which creates an empty list.
			/// </summary>
			private TList<CanBo> _canBoMaQuyen;

			public TList<CanBo> CanBoCollection
			{
				get
				{
					if(_canBoMaQuyen == null)
					{
						_canBoMaQuyen = new TList<CanBo>();
					}
					return _canBoMaQuyen;
				}

				set { _canBoMaQuyen = value; }
			}
			
			#region ICloneable Members
		
			public object Clone()
			{
				QuyenCanBoEntityData copy = new QuyenCanBoEntityData();
				
				copy.MaQuyen = this.MaQuyen;
				copy.TenQuyen = this.TenQuyen;
				// Reading the field avoids creating an empty list on the source. A collection that
				// was never read stays null in the copy until its first access.
				if (this._canBoMaQuyen != null)
					copy.CanBoCollection = (TList<CanBo>) QuyenCanBoBase.MakeCopyOf(this.CanBoCollection);
					copy.EntityState = this.EntityState;

				return copy;
			}
			
			public object Clone(IDictionary existingCopies)
			{
				// Init the hashtable if it isn't already created
				if(existingCopies == null)
					existingCopies = new Hashtable(); // We'll use hashtable cuz we don't really wnat to override equals and gethashcode  in these objects

				QuyenCanBoEntityData copy = new QuyenCanBoEntityData();
				copy.MaQuyen = this.MaQuyen;
				copy.TenQuyen = this.TenQuyen;
				// Unlike Clone(), this path reads CanBoCollection, which creates an empty list on
				// the source if none exists, and passes existingCopies down.
				copy.CanBoCollection = (TList<CanBo>) QuyenCanBoBase.MakeCopyOf(this.CanBoCollection, existingCopies); 
					copy.EntityState = this.EntityState;

				return copy;
			}
			#endregion

			#region Extra OM stuff
			#region EntityState

			/// <summary>
			/// A new data holder starts as Added, so fresh entities and data reset by CancelChanges
			/// count as new rows.
			/// </summary>
			private EntityState currentEntityState = EntityState.Added;

			/// <summary>
			/// 	Gets or sets the state of the entity.
			/// </summary>
			/// <value>a member of the EntityState enumeration.</value>
			[XmlIgnore, Browsable(false)]
			public EntityState EntityState
			{
				get { return currentEntityState; }
				set {currentEntityState = value;}
			}

			#endregion
			
			#endregion Extra OM stuff
		}
		#endregion QuyenCanBoEntityData
	
	} // End Entity Class
	#endregion
	
	#region QuyenCanBoColumn Enum

	// QuyenCanBoColumn stands twice: the copy in QuyenCanBoColumn.cs is built (1-based, as the
	// providers read columns at (int)column - 1); this 0-based copy is left out of the build.
#if QUYENCANBOCOLUMN_ZERO_BASED
	/// <summary>
	/// Enumerate the QuyenCanBo columns.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public enum QuyenCanBoColumn
	{
		/// <summary>
		/// The member names double as property names: TableColumns returns them, and the comparer
		/// passes them to EntityPropertyComparer.
		/// </summary>
		MaQuyen,
		TenQuyen
	}//End enum
#endif

	#endregion QuyenCanBoColumn Enum

	/// <summary>
	/// An entity of the QuyenCanBo table; its members come from <see cref="QuyenCanBoBase"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class QuyenCanBo : QuyenCanBoBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="QuyenCanBo"/> class.
		/// </summary>
		public QuyenCanBo() : base()
		{
		}
	}
} // end namespace
