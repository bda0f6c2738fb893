using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="LoaiTinhTrang"/>: MaLoaiTinhTrang. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaLoaiTinhTrang through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class LoaiTinhTrangKey : EntityKeyBase
	{
		private LoaiTinhTrangBase _entity;
		private int _maLoaiTinhTrang;

		/// <summary>
		/// Initializes a new instance of the <see cref="LoaiTinhTrangKey"/> class.
		/// </summary>
		public LoaiTinhTrangKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaLoaiTinhTrang.
		/// </summary>
		public LoaiTinhTrangKey(LoaiTinhTrangBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaLoaiTinhTrang = entity.MaLoaiTinhTrang;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public LoaiTinhTrangBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaLoaiTinhTrang; it is written through to the bound entity.
		/// </summary>
		public int MaLoaiTinhTrang
		{
			get { return _maLoaiTinhTrang; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaLoaiTinhTrang = value;
				_maLoaiTinhTrang = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaLoaiTinhTrang"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaLoaiTinhTrang = (values["MaLoaiTinhTrang"] != null) ? (int)EntityUtil.ChangeType(values["MaLoaiTinhTrang"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaLoaiTinhTrang".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaLoaiTinhTrang", MaLoaiTinhTrang);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaLoaiTinhTrang: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaLoaiTinhTrang: {0}{1}", MaLoaiTinhTrang, Environment.NewLine);
		}
	}
}
