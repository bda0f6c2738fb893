using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using QLTB.Entities;

namespace QLTB.Entities
	{
	/// <summary>
	/// Base class for entity keys that compares keys by type
	/// and string representation.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public abstract class EntityKeyBaseCore : IEntityKey
		{
		#region IDictionary Members

		///<summary>
		/// This method loads the values contained within the dictionary object into
		/// the key.
		///</summary>
		/// <param name="values">Must be an <see cref="IDictionary"/> instance.</param>
		public abstract void Load(IDictionary values);
		
		///<summary>
		/// This method returns a dictionary representative of the key.
		///</summary>
		/// <returns>An <see cref="IDictionary"/> object.</returns>
		public abstract IDictionary ToDictionary();
		#endregion
		
		#region IEntityKey

		///<summary>
		/// Determines whether an object is equal to this instance.
		///</summary>
		/// <param name="obj">This must be an <see cref="IEntityKey"/> instance.</param>
		/// <returns>true if equal otherwise false.</returns>
		public override bool Equals(object obj)
			{
			// Keys are equal only when their runtime types match exactly and their ToString
			// results are the same, so a subclass must give ToString every key value.
			return (
					obj != null
					&& ( GetType() == obj.GetType() )
					&& (ToString() == obj.ToString())
					);
			}

		/// <summary>
		/// Serves as a hash function for a particular type. 
		/// </summary>
		public override int GetHashCode()
			{
			// Hashing the same string Equals compares keeps equal keys in the same bucket.
			return ToString().GetHashCode();
			}
        #endregion
    }
	
	/// <summary>
	/// Base class for entity keys.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	
	public abstract class EntityKeyBase : EntityKeyBaseCore
		{		
		}

	/// <summary>
	/// The primary key of a <see cref="CauHinhMail"/>: Id. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new Id through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class CauHinhMailKey : EntityKeyBase
	{
		private CauHinhMailBase _entity;
		private int _id;

		/// <summary>
		/// Initializes a new instance of the <see cref="CauHinhMailKey"/> class.
		/// </summary>
		public CauHinhMailKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its Id.
		/// </summary>
		public CauHinhMailKey(CauHinhMailBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.Id = entity.Id;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public CauHinhMailBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the Id; it is written through to the bound entity.
		/// </summary>
		public int Id
		{
			get { return _id; }
			set
			{
				if (this.Entity != null)
					this.Entity.Id = value;
				_id = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "Id"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				Id = (values["Id"] != null) ? (int)EntityUtil.ChangeType(values["Id"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "Id".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", Id);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "Id: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", Id, Environment.NewLine);
		}
	}
}
