using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="PhanMem"/>: MaPhanMem. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaPhanMem through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class PhanMemKey : EntityKeyBase
	{
		private PhanMemBase _entity;
		private int _maPhanMem;

		/// <summary>
		/// Initializes a new instance of the <see cref="PhanMemKey"/> class.
		/// </summary>
		public PhanMemKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaPhanMem.
		/// </summary>
		public PhanMemKey(PhanMemBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaPhanMem = entity.MaPhanMem;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public PhanMemBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaPhanMem; it is written through to the bound entity.
		/// </summary>
		public int MaPhanMem
		{
			get { return _maPhanMem; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaPhanMem = value;
				_maPhanMem = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaPhanMem"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaPhanMem = (values["MaPhanMem"] != null) ? (int)EntityUtil.ChangeType(values["MaPhanMem"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaPhanMem".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaPhanMem", MaPhanMem);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaPhanMem: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaPhanMem: {0}{1}", MaPhanMem, Environment.NewLine);
		}
	}
}
