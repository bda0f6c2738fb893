/*
 * The state, tracking, validation and notification members every entity shares. The Base classes
 * keep the column values (and the EntityState with them) and override the table members; this
 * class derives IsDirty, IsNew and IsDeleted from that state and runs the validation rules that
 * each Base adds in AddValidationRules.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using QLTB.Entities.Validation;

namespace QLTB.Entities
{
	/// <summary>
	/// The base of <see cref="EntityBase"/>: what every entity has apart from its columns.
	/// </summary>
	[Serializable]
	public abstract class EntityBaseCore : IEntity, INotifyPropertyChanged
	{
		/// <summary>
		/// True for a row added through data binding and not yet committed by EndEdit; CancelEdit
		/// then takes it out of its list again.
		/// </summary>
		protected bool bindingIsNew;

		private bool suppressEntityEvents;
		private bool isEntityTracked;
		private object tag;

		/// <summary>
		/// Built with its rules on first use, so a copy made by serialization builds its own.
		/// </summary>
		[NonSerialized]
		private ValidationRules validationRules;

		/// <summary>
		/// Occurs when a property value changes, unless entity events are suppressed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Members the entity classes give

		/// <summary>
		/// The name of the table the entity stands for.
		/// </summary>
		public abstract string TableName { get; }

		/// <summary>
		/// The table's columns, in table order.
		/// </summary>
		public abstract string[] TableColumns { get; }

		/// <summary>
		/// The state of the entity against the data store.
		/// </summary>
		public abstract EntityState EntityState { get; set; }

		/// <summary>
		/// The key the <see cref="EntityManager"/> tracks the entity under: "Type|pk".
		/// </summary>
		public abstract string EntityTrackingKey { get; set; }

		/// <summary>
		/// The <see cref="TList{T}"/> holding the entity.
		/// </summary>
		public abstract object ParentCollection { get; set; }

		/// <summary>
		/// Puts back the values of the last <see cref="AcceptChanges"/>.
		/// </summary>
		public abstract void CancelChanges();

		/// <summary>
		/// Adds the entity's rules to <see cref="ValidationRules"/>; called once, on first use.
		/// </summary>
		protected virtual void AddValidationRules()
		{
		}

		#endregion

		#region State

		/// <summary>
		/// Marks the current values as stored: the entity becomes Unchanged.
		/// </summary>
		public virtual void AcceptChanges()
		{
			bindingIsNew = false;
			EntityState = EntityState.Unchanged;
		}

		/// <summary>
		/// Marks the entity to be deleted by the next save.
		/// </summary>
		public virtual void MarkToDelete()
		{
			EntityState = EntityState.Deleted;
		}

		/// <summary>
		/// Whether the next save has anything to do with the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDirty
		{
			get { return EntityState != EntityState.Unchanged; }
		}

		/// <summary>
		/// Whether the entity is not in the data store yet.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsNew
		{
			get { return EntityState == EntityState.Added; }
		}

		/// <summary>
		/// Whether the entity is marked to be deleted.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsDeleted
		{
			get { return EntityState == EntityState.Deleted; }
		}

		/// <summary>
		/// While true, the entity raises no events and does not notify its list.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool SuppressEntityEvents
		{
			get { return suppressEntityEvents; }
			set { suppressEntityEvents = value; }
		}

		/// <summary>
		/// Whether the <see cref="EntityManager"/> holds the entity under its tracking key.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsEntityTracked
		{
			get { return isEntityTracked; }
			set { isEntityTracked = value; }
		}

		/// <summary>
		/// Any object the caller wants to keep with the entity.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// Raises <see cref="PropertyChanged"/> unless entity events are suppressed.
		/// </summary>
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (!suppressEntityEvents && handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Validation

		/// <summary>
		/// The entity's validation rules.
		/// </summary>
		[Browsable(false), XmlIgnore]
		protected ValidationRules ValidationRules
		{
			get
			{
				if (validationRules == null)
				{
					// Assigned before AddValidationRules, which reads this property to add its rules.
					validationRules = new ValidationRules(this);
					AddValidationRules();
				}
				return validationRules;
			}
		}

		/// <summary>
		/// Whether the current values break no rule.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool IsValid
		{
			get { return ValidationRules.Validate(); }
		}

		/// <summary>
		/// The descriptions of the rules the current values break, one a line; empty when none.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string Error
		{
			get
			{
				ValidationRules.Validate();
				StringBuilder error = new StringBuilder();
				foreach (BrokenRule rule in ValidationRules.BrokenRules)
				{
					if (error.Length > 0)
						error.Append(Environment.NewLine);
					error.Append(rule.Description);
				}
				return error.ToString();
			}
		}

		#endregion
	}
}
