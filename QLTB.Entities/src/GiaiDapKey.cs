/*
 * Holds the MaLienHe key of a GiaiDap and, when it is bound to an entity, writes key changes
 * through to that entity. GiaiDapBase.EntityId creates one bound to itself, while Load and
 * ToDictionary move the key to and from a dictionary under the name MaLienHe.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using QLTB.Entities;
using QLTB.Entities.Validation;

#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// Wraps the unique identifier values for the <see cref="GiaiDap"/> object.
	/// </summary>
	[Serializable()]
	[CLSCompliant(true)]
	public class GiaiDapKey : EntityKeyBase
	{
		#region Member Variables
		
		private GiaiDapBase _entity;
		private int _maLienHe;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapKey"/> class.
		/// </summary>
		public GiaiDapKey(){}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public GiaiDapKey(GiaiDapBase entity)
		{
			// Entity is set before MaLienHe, so the setter writes the same value back into the
			// entity, whose setter returns at once because nothing changed.
			this.Entity = entity;
			if (entity != null)
			{
			this.MaLienHe = entity.MaLienHe;
			}	
		}
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="GiaiDapKey"/> class.
		/// </summary>
		/// <param name="_maLienHe">The _ma lien he.</param>
		public GiaiDapKey(int _maLienHe)
		{
			this.MaLienHe = _maLienHe;
		}
		#endregion

		#region Public Properties
	
		/// <summary>
		/// Gets or sets the entity.
		/// </summary>
		/// <value></value>
		public GiaiDapBase Entity
		{
			set{ _entity = value;}
			get{ return _entity;}
		}
	
		/// <summary>
		/// 	/// </summary>
		public int MaLienHe
		{
			get{ return _maLienHe; }
			set
			{
				// The value is pushed into the bound entity first; that entity's setter calls back
				// here through EntityId, and the repeat call stops at the entity's equality check.
				if (Entity != null) Entity.MaLienHe = value;
				_maLienHe = value;
			}
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Loads the specified values.
		/// </summary>
		/// <param name="values">The values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A null or missing entry gives 0, and any other value is converted to int with
				// EntityUtil.ChangeType; a null dictionary leaves the key unchanged.
				MaLienHe = values["MaLienHe"] == null ? (int)0 : (int)EntityUtil.ChangeType(values["MaLienHe"], typeof(int));
			}
		}
		/// <summary>
		/// To the dictionary.
		/// </summary>
		/// <returns>IDictionary</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary holds exactly one entry, named as Load expects, so its output can be
			// passed back to Load.
			values.Add("MaLienHe", this.MaLienHe);
			return values;
		}

		/// <summary>
		/// Creates a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns>
		/// 	A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </returns>
		public override string ToString()
		{
			// For example, key 5 gives MaLienHe: 5 followed by a line break.
			return string.Format("MaLienHe: {0}{1}", this.MaLienHe, System.Environment.NewLine);
		}

		#endregion
	}
}
