using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="LopHocPhan"/>: MaLopHp. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaLopHp through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class LopHocPhanKey : EntityKeyBase
	{
		private LopHocPhanBase _entity;
		private string _maLopHp;

		/// <summary>
		/// Initializes a new instance of the <see cref="LopHocPhanKey"/> class.
		/// </summary>
		public LopHocPhanKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaLopHp.
		/// </summary>
		public LopHocPhanKey(LopHocPhanBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaLopHp = entity.MaLopHp;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public LopHocPhanBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaLopHp; it is written through to the bound entity.
		/// </summary>
		public string MaLopHp
		{
			get { return _maLopHp; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaLopHp = value;
				_maLopHp = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaLopHp"; a missing or null entry loads as an empty string.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaLopHp = (values["MaLopHp"] != null) ? (string)EntityUtil.ChangeType(values["MaLopHp"], typeof(string)) : string.Empty;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaLopHp".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaLopHp", MaLopHp);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaLopHp: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaLopHp: {0}{1}", MaLopHp, Environment.NewLine);
		}
	}
}
