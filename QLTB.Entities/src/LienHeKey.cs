using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="LienHe"/>: MaLienHe. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaLienHe through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class LienHeKey : EntityKeyBase
	{
		private LienHeBase _entity;
		private int _maLienHe;

		/// <summary>
		/// Initializes a new instance of the <see cref="LienHeKey"/> class.
		/// </summary>
		public LienHeKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaLienHe.
		/// </summary>
		public LienHeKey(LienHeBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaLienHe = entity.MaLienHe;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public LienHeBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaLienHe; it is written through to the bound entity.
		/// </summary>
		public int MaLienHe
		{
			get { return _maLienHe; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaLienHe = value;
				_maLienHe = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaLienHe"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaLienHe = (values["MaLienHe"] != null) ? (int)EntityUtil.ChangeType(values["MaLienHe"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaLienHe".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaLienHe", MaLienHe);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaLienHe: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaLienHe: {0}{1}", MaLienHe, Environment.NewLine);
		}
	}
}
