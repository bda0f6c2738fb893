using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="KieuSapXep"/>: MaKieu. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaKieu through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class KieuSapXepKey : EntityKeyBase
	{
		private KieuSapXepBase _entity;
		private int _maKieu;

		/// <summary>
		/// Initializes a new instance of the <see cref="KieuSapXepKey"/> class.
		/// </summary>
		public KieuSapXepKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaKieu.
		/// </summary>
		public KieuSapXepKey(KieuSapXepBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaKieu = entity.MaKieu;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public KieuSapXepBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaKieu; it is written through to the bound entity.
		/// </summary>
		public int MaKieu
		{
			get { return _maKieu; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaKieu = value;
				_maKieu = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaKieu"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaKieu = (values["MaKieu"] != null) ? (int)EntityUtil.ChangeType(values["MaKieu"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaKieu".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaKieu", MaKieu);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaKieu: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaKieu: {0}{1}", MaKieu, Environment.NewLine);
		}
	}
}
