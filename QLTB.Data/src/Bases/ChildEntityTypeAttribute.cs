#region Using Directives

using System;

using QLTB.Entities;




#endregion

namespace QLTB.Data.Bases
{
	///<summary>
	/// Specialized Attribute for define child entity type
	/// on fields Enum.
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ChildEntityTypeAttribute : Attribute
	{
		private readonly Type entityType;

		public ChildEntityTypeAttribute(Type entityType)
		{
			this.entityType = entityType;
		}

		public Type EntityType
		{
			get
			{
				return this.entityType;
			}
		}

		/// <summary>
		/// Returns null, not an exception, when the enum value carries no ChildEntityTypeAttribute,
		/// so callers must check the result.
		/// </summary>
		public static Type GetType(Enum e)
		{
			ChildEntityTypeAttribute ctea
				= EntityHelper.GetAttribute<ChildEntityTypeAttribute>(e);
			Type t = null;
			if (ctea != null)
			{
				t = ctea.EntityType;
			}
			return t;
		}

	}
}
