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
}
