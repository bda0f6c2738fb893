/*
 * Holds the integer MaQuyen key of a QuyenCanBo entity and keeps it linked to that entity. Setting
 * the key writes the value back to the linked entity. Load and ToDictionary move the key through a
 * dictionary under the name "MaQuyen".
 */
#region Using Directives

using System;
using System.Collections;
using System.Security.Permissions;

using QLTB.Entities;

#endregion

namespace QLTB.Entities
{
	#region QuyenCanBoKey
	[Serializable()]
	[CLSCompliant(true)]
	public class QuyenCanBoKey : EntityKeyBase
	{
		#region Declarations
		private QuyenCanBoBase _entity;
		private int _maQuyen;
		#endregion

		#region Constructors
		public QuyenCanBoKey()
		{}

		/// <summary>
		/// Entity is assigned first, so the MaQuyen setter writes the entity's own value back to
		/// it.
		/// </summary>
		public QuyenCanBoKey(QuyenCanBoBase entity)
		{
			this.Entity = entity;
			if(entity != null)
			{
				this.MaQuyen = entity.MaQuyen;
			}
		}

		public QuyenCanBoKey(int _maQuyen)
		{
			this.MaQuyen = _maQuyen;
		}
		#endregion // End of Constructors
		
		#region Public Properties
		public QuyenCanBoBase Entity
		{
			
			get {return _entity;}
			set {_entity = value;}
		}
        
		public int MaQuyen
		{
			get { return _maQuyen; }
			// The entity's MaQuyen setter also sets this key. That setter returns early on an
			// equal value, which stops the round trip after one pass.
			set { 
					if(this.Entity != null)
						this.Entity.MaQuyen = value;
					_maQuyen = value; 
				}
		}
		#endregion
        
		#region Methods
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads as 0.
				this.MaQuyen = values["MaQuyen"] != null ? (int)EntityUtil.ChangeType(values["MaQuyen"], typeof(int)) : 0;
			}
		}
		
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			
				values.Add("MaQuyen", MaQuyen);

			return values;
		}
		
		public override string ToString()
		{
			return string.Format(
					"MaQuyen: {0}{1}", 
					MaQuyen,
					Environment.NewLine);
		}
		#endregion
	} // end class
	#endregion
} // end namespace
