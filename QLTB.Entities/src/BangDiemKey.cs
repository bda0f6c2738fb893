using System;
using System.Collections;

namespace QLTB.Entities
{
	/// <summary>
	/// The primary key of a <see cref="BangDiem"/>: Id. A key bound to an entity (through
	/// <see cref="Entity"/>) writes a new Id through to it.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class BangDiemKey : EntityKeyBase
	{
		private BangDiemBase _entity;
		private int _id;

		/// <summary>
		/// Initializes a new instance of the <see cref="BangDiemKey"/> class.
		/// </summary>
		public BangDiemKey()
		{
		}

		/// <summary>
		/// Initializes a key bound to the entity, holding its Id.
		/// </summary>
		public BangDiemKey(BangDiemBase entity)
		{
			this.Entity = entity;
			if (entity != null)
				this.Id = entity.Id;
		}

		/// <summary>
		/// Gets or sets the entity the key is bound to.
		/// </summary>
		public BangDiemBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// Gets or sets the Id; it is written through to the bound entity.
		/// </summary>
		public int Id
		{
			get { return _id; }
			set
			{
				if (this.Entity != null)
					this.Entity.Id = value;
				_id = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary holding "Id"; a missing or null entry loads as 0.
		/// </summary>
		public override void Load(IDictionary values)
		{
			if (values != null)
				Id = (values["Id"] != null) ? (int)EntityUtil.ChangeType(values["Id"], typeof(int)) : 0;
		}

		/// <summary>
		/// Returns the key as a dictionary holding "Id".
		/// </summary>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Id", Id);
			return values;
		}

		/// <summary>
		/// Returns the key as text, e.g. "Id: 5"; keys are equal when their texts are.
		/// </summary>
		public override string ToString()
		{
			return string.Format("Id: {0}{1}", Id, Environment.NewLine);
		}
	}
}
