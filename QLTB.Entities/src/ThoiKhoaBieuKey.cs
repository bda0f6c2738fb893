using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="ThoiKhoaBieu"/>: MaTkb. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaTkb through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ThoiKhoaBieuKey : EntityKeyBase
	{
		private ThoiKhoaBieuBase _entity;
		private int _maTkb;

		/// <summary>
		/// Initializes a new instance of the <see cref="ThoiKhoaBieuKey"/> class.
		/// </summary>
		public ThoiKhoaBieuKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaTkb.
		/// </summary>
		public ThoiKhoaBieuKey(ThoiKhoaBieuBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaTkb = entity.MaTkb;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public ThoiKhoaBieuBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaTkb; it is written through to the bound entity.
		/// </summary>
		public int MaTkb
		{
			get { return _maTkb; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaTkb = value;
				_maTkb = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaTkb"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaTkb = (values["MaTkb"] != null) ? (int)EntityUtil.ChangeType(values["MaTkb"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaTkb".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaTkb", MaTkb);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaTkb: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaTkb: {0}{1}", MaTkb, Environment.NewLine);
		}
	}
}
