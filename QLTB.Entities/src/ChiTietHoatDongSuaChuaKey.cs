using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="ChiTietHoatDongSuaChua"/>: MaHoatDongSuaChua. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new MaHoatDongSuaChua through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ChiTietHoatDongSuaChuaKey : EntityKeyBase
	{
		private ChiTietHoatDongSuaChuaBase _entity;
		private int _maHoatDongSuaChua;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChiTietHoatDongSuaChuaKey"/> class.
		/// </summary>
		public ChiTietHoatDongSuaChuaKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its MaHoatDongSuaChua.
		/// </summary>
		public ChiTietHoatDongSuaChuaKey(ChiTietHoatDongSuaChuaBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.MaHoatDongSuaChua = entity.MaHoatDongSuaChua;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public ChiTietHoatDongSuaChuaBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the MaHoatDongSuaChua; it is written through to the bound entity.
		/// </summary>
		public int MaHoatDongSuaChua
		{
			get { return _maHoatDongSuaChua; }
			set
			{
				if (this.Entity != null)
					this.Entity.MaHoatDongSuaChua = value;
				_maHoatDongSuaChua = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "MaHoatDongSuaChua"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				MaHoatDongSuaChua = (values["MaHoatDongSuaChua"] != null) ? (int)EntityUtil.ChangeType(values["MaHoatDongSuaChua"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "MaHoatDongSuaChua".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("MaHoatDongSuaChua", MaHoatDongSuaChua);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "MaHoatDongSuaChua: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("MaHoatDongSuaChua: {0}{1}", MaHoatDongSuaChua, Environment.NewLine);
		}
	}
}
