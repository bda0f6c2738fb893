/*
 * Holds the MaPhpm key value of a PhongHocPhanMem record and can be linked to the entity it
 * identifies. While linked, setting MaPhpm also writes the value to the entity. Load reads the
 * value from a dictionary entry named "MaPhpm", and ToDictionary writes it back under the same
 * name, so the two methods round-trip.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

using QLTB.Entities;

#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// Represents the 'PhongHocPhanMem' table.
	/// <br/>
	/// <br/>
	/// </summary>
	/// <remarks>
	/// <para>It inherits from <see cref="EntityKeyBase"/> class.</para>
	/// </remarks>
	[Serializable()]
	[CLSCompliant(true)]
	public class PhongHocPhanMemKey : EntityKeyBase
	{
		#region Variable Declarations
		private PhongHocPhanMemBase _entity;	

		private int _maPhpm;
		#endregion
		
		#region Constructors
		///<summary>
		/// Creates a new <see cref="PhongHocPhanMemKey"/> instance.
		///</summary>
		public PhongHocPhanMemKey() {}

		///<summary>
		/// Creates a new <see cref="PhongHocPhanMemKey"/> instance.
		///</summary> 
		public PhongHocPhanMemKey(PhongHocPhanMemBase entity)
		{
			// Entity is assigned first so that the MaPhpm setter below writes through to this same
			// entity, which just stores back its own value.
			Entity = entity;
			if(entity != null)
			{
				this.MaPhpm = entity.MaPhpm;
			}
		}
		
		/// <summary>
		/// Creates a new <see cref="PhongHocPhanMemKey"/> instance.
		/// </summary>
		/// <param name="_maPhpm"></param>
		public PhongHocPhanMemKey(int _maPhpm)
		{
			this.MaPhpm = _maPhpm;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the Entity object associated with the 
		/// PhongHocPhanMemKey.
		/// </summary>
		/// <remarks>See <see cref="PhongHocPhanMemBase">PhongHocPhanMem</see> for a list of available type-safe fields.</remarks>
		public PhongHocPhanMemBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}

		
		/// <summary>
		/// 	
		/// </summary>
		public int MaPhpm
		{
			get { return _maPhpm; }
			set 
			{ 
				// Without a linked entity only the key changes. With one, key and entity are kept
				// equal.
				if (Entity != null) Entity.MaPhpm = value;
				_maPhpm = value; 
			}
		}
		#endregion
		#region Methods
			
		/// <summary>
		/// Method to load the entity key from an IDictionary.
		/// </summary>
		/// <param name="values"></param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// An entry that reads as null becomes 0, and any other entry is converted to int
				// by EntityUtil.ChangeType. A null dictionary leaves the key unchanged.
				this.MaPhpm = (values["MaPhpm"] != null ? (int)EntityUtil.ChangeType(values["MaPhpm"], typeof(int)) : (int)0);
			}
		}
		
		/// <summary>
		/// Converts the Key class into an IDictionary collection.
		/// </summary>
		/// <returns>An IDictionary collection</returns>
		public override IDictionary ToDictionary()
		{
			// Builds a new table on each call, so callers may change it without affecting the key.
			IDictionary d = new Hashtable();
			d.Add("MaPhpm", this.MaPhpm);
			return d;
		}
		
		/// <summary>
		/// Gets text description of current instance of
		/// the entity key.
		/// This snippet simply returns the implementation of <code>ToString()</code> method
		/// </summary>
		public override string ToString()
		{
			// For example, MaPhpm 7 gives "MaPhpm: 7" followed by a line break.
			return String.Format("MaPhpm: {0}{1}"
				, this.MaPhpm
				, Environment.NewLine);
		}
		#endregion Methods
	}
}
