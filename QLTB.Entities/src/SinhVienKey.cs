using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="SinhVien"/>: MaSinhVien. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaSinhVien through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SinhVienKey : EntityKeyBase
	{
		private SinhVienBase _entity;
		private string _maSinhVien;

		/// <summary>
		/// Initializes a new instance of the <see cref="SinhVienKey"/> class.
		/// </summary>
		public SinhVienKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaSinhVien.
		/// </summary>
		public SinhVienKey(SinhVienBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaSinhVien = entity.MaSinhVien;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public SinhVienBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaSinhVien; it is written through to the bound entity.
		/// </summary>
		public string MaSinhVien
		{
			get { return _maSinhVien; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaSinhVien = value;
				_maSinhVien = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaSinhVien"; a missing or null entry loads as an empty string.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaSinhVien = (values["MaSinhVien"] != null) ? (string)EntityUtil.ChangeType(values["MaSinhVien"], typeof(string)) : string.Empty;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaSinhVien".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaSinhVien", MaSinhVien);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaSinhVien: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaSinhVien: {0}{1}", MaSinhVien, Environment.NewLine);
		}
	}
}
