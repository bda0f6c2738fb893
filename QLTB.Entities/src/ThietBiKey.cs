#region Using Directives
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Text;
#endregion

namespace QLTB.Entities
{
	/// <summary>
	/// Class to uniquely identfy <see cref="ThietBi"/> objects. 
	/// </summary>
	[Serializable(), CLSCompliant(true)]
	public class ThietBiKey : EntityKeyBase
	{
		#region Private Variables
		private ThietBiBase _entity;
            private System.Int32 _maThietBi;
		#endregion

		#region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ThietBiKey"/> class.
        /// </summary>
			public ThietBiKey () {}
		/// <summary>
		/// Initializes a new instance of the <see cref="ThietBiKey"/> class.
		/// </summary>
		/// <param name="entity">The entity.</param>
		public ThietBiKey (ThietBiBase entity)
		{
			// Entity is set first, so the id write below reaches the entity; writing back its own
			// id stops at the entity setter's equality check.
			this.Entity = entity;
			
			if (entity != null)
			{
				this.MaThietBi = entity.MaThietBi;
			}
        }
            /// <summary>
            /// Initializes a new instance of the <see cref="ThietBiKey"/> class.
            /// </summary>
            /// <param name="_maThietBi">The _ma thiet bi.</param>
            public ThietBiKey (System.Int32 _maThietBi)
		{
			this.MaThietBi = _maThietBi;
        }
		#endregion 

		#region Properties

		/// <summary>
		/// Gets or sets the Entity.
		/// </summary>
		/// <value>The entity.</value>
		public ThietBiBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

            /// <summary>
            /// Gets or sets the MaThietBi. 
            /// </summary>
            /// <value>A <see cref="System.Int32"/> instance that represent the current MaThietBi.</value>
            public System.Int32 MaThietBi
            {
                get { return _maThietBi; }
            set
            {
                    // Keeps the bound entity's MaThietBi in step with the key.
                    if (Entity != null) Entity.MaThietBi = value;
                    _maThietBi = value;
                }
            }
		#endregion

		#region IEntityKey Members
		/// <summary>
		///	Loads the primary key object from the DataSource.
		/// </summary>
		/// <param name="values">A <see cref="IDictionary"/> instance that contains the property values of the new ThietBiKey.</param>
		/// <remarks>
		/// Called internally by the Load methods.
		/// </remarks>	      
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
        // A missing or null entry loads as 0; other values are converted to Int32 and may throw if
        // they cannot be.
        MaThietBi = (values["MaThietBi"] != null) ? (System.Int32)EntityUtil.ChangeType(values["MaThietBi"], typeof(System.Int32)) : 0;
			}
        }

        /// <summary>
        /// Creates and returns a new entity that is a copy of the current entity. 
        /// </summary>
		/// <returns>A <see cref="IDictionary"/> that represents the key properties of the current entity..</returns>
		/// <remarks>
		/// The returned object identifies the current entity. 
		/// </remarks>
		public override IDictionary ToDictionary()
		{
			IDictionary results = new Hashtable();
			// Keyed by the column name "MaThietBi", the same name that Load reads.
			results.Add("MaThietBi", MaThietBi);
			return results;
		}
		#endregion IEntityKey Members

		#region String Functions
		///<summary>
		/// Convert the object to string representation.
		///</summary>
		public override string ToString()
		{
			StringBuilder entityKey = new StringBuilder();
			// For example, id 7 gives "MaThietBi: 7" followed by a line break.
			entityKey.AppendFormat("MaThietBi: {0}{1}",MaThietBi, Environment.NewLine);
			return entityKey.ToString();
		}
		#endregion
	}
}
