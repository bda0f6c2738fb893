using System;
using System.Text;

using QLTB.Entities;

namespace QLTB.Services
{
	/// <summary>
	///		Helpers of the service layer.
	/// </summary>
	public static class DomainUtil
	{
		/// <summary>
		///		Applies the exception policy named to an error a service caught; returns whether the
		///		service throws it on. No policy swallows errors here: each is thrown on.
		/// </summary>
		public static bool HandleException(Exception exception, string policyName)
		{
			return true;
		}

		/// <summary>
		///		The validation errors of the invalid entities of the list, one a line.
		/// </summary>
		public static string GetErrorsFromList<T>(TList<T> entityCollection) where T : EntityBase
		{
			StringBuilder errors = new StringBuilder();
			foreach (T entity in entityCollection)
			{
				if (entity.IsValid)
					continue;
				if (errors.Length > 0)
					errors.Append(Environment.NewLine);
				errors.Append(entity.Error);
			}
			return errors.ToString();
		}
	}
}
