#region Using Directives

using System;

using QLTB.Entities;




#endregion
namespace QLTB.Data.Bases
{
	/// <summary>
	/// Maintains a link between the enum and the <c>IEntity</c>
	/// object represented by the enum value.
	/// </summary>
	public class ChildEntityProperty<ChildEntityTypesEnum> : IChildEntityProperty
	{
		private ChildEntityTypesEnum name;


		public ChildEntityTypesEnum Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public Enum ChildEntityType
		{
			get
			{
				// Boxing through object lets the unconstrained type parameter be tested as Enum;
				// the result is null when it is not one.
				return (object)this.Name as Enum;
			}
		}
	}
}
