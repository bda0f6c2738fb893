/*
 * Holds the MaCanBo primary key of a CanBo entity and keeps it linked to that entity. Setting the
 * key also writes the value back to the linked entity. Load and ToDictionary move the key through
 * a dictionary under the name "MaCanBo".
 */
#region Using Directives

using System;
using System.Collections;
using System.Security.Permissions;

using QLTB.Entities;

#endregion

namespace QLTB.Entities
{
	#region CanBoKey
	[Serializable()]
	[CLSCompliant(true)]
	public class CanBoKey : EntityKeyBase
	{
		#region Declarations
		private CanBoBase _entity;
		private string _maCanBo;
		#endregion

		#region Constructors
		public CanBoKey()
		{}

		/// <summary>
		/// Entity is assigned before MaCanBo, so the MaCanBo setter writes the entity's own value
		/// back to it.
		/// </summary>
		public CanBoKey(CanBoBase entity)
		{
			this.Entity = entity;
			if(entity != null)
			{
				this.MaCanBo = entity.MaCanBo;
			}
		}

		public CanBoKey(string _maCanBo)
		{
			this.MaCanBo = _maCanBo;
		}
		#endregion // End of Constructors
		
		#region Public Properties
		public CanBoBase Entity
		{
			
			get {return _entity;}
			set {_entity = value;}
		}
        
		public string MaCanBo
		{
			get { return _maCanBo; }
			set { 
					if(this.Entity != null)
						this.Entity.MaCanBo = value;
					_maCanBo = value; 
				}
		}
		#endregion
        
		#region Methods
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads as an empty string rather than null, and it is
				// also written through to a linked entity.
				this.MaCanBo = values["MaCanBo"] != null ? (string)EntityUtil.ChangeType(values["MaCanBo"], typeof(String)) : string.Empty;
			}
		}
		
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
				values.Add("MaCanBo", MaCanBo);

			return values;
		}
		
		public override string ToString()
		{
			return string.Format(
					"MaCanBo: {0}{1}", 
					MaCanBo,
					Environment.NewLine);
		}
		#endregion
	} // end class
	#endregion
} // end namespace
