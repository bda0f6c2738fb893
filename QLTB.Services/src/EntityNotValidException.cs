using System;
using System.Collections;

using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		Raised by a service when an entity (or one of a list) given to a write breaks a
	///		validation rule; nothing is written.
	/// </summary>
	[Serializable]
	public class EntityNotValidException : Exception
	{
		/// <summary>The entity given to the method named is not valid.</summary>
		public EntityNotValidException(IEntity entity, string method)
			: this(entity, method, null)
		{
		}

		/// <summary>The entity given to the method named is not valid, for the errors given.</summary>
		public EntityNotValidException(IEntity entity, string method, string errors)
			: base(Describe(entity.TableName, method, errors))
		{
		}

		/// <summary>An entity of the list given to the method named is not valid.</summary>
		public EntityNotValidException(IList entityCollection, string method)
			: this(entityCollection, method, null)
		{
		}

		/// <summary>An entity of the list given to the method named is not valid, for the errors given.</summary>
		public EntityNotValidException(IList entityCollection, string method, string errors)
			: base(Describe("list", method, errors))
		{
		}

		private static string Describe(string what, string method, string errors)
		{
			string message = String.Format("{0}: the {1} is not valid.", method, what);
			return String.IsNullOrEmpty(errors) ? message : message + Environment.NewLine + errors;
		}
	}
}
