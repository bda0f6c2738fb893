using System;

namespace QLTB.Entities.Validation
{
	/// <summary>
	/// The checks the entities' rules use. Each reads the named property of the target and, when
	/// the value breaks the rule, writes the message into the arguments and returns false.
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// The property must not be null.
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetValue(target, e) != null)
				return true;
			e.Description = string.Format("{0} cannot be null.", e.PropertyFriendlyName);
			return false;
		}

		/// <summary>
		/// A string property must not be longer than <see cref="MaxLengthRuleArgs.MaxLength"/>;
		/// null passes.
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			MaxLengthRuleArgs args = (MaxLengthRuleArgs)e;
			string value = (string)GetValue(target, e);
			if (value == null || value.Length <= args.MaxLength)
				return true;
			e.Description = string.Format("{0} cannot be longer than {1} characters.", e.PropertyFriendlyName, args.MaxLength);
			return false;
		}

		private static object GetValue(object target, ValidationRuleArgs e)
		{
			return target.GetType().GetProperty(e.PropertyName).GetValue(target, null);
		}

		/// <summary>
		/// The arguments of <see cref="StringMaxLength"/>: the property and its longest length.
		/// </summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private int maxLength;

			/// <summary>
			/// Initializes a new instance for a property and its longest length.
			/// </summary>
			public MaxLengthRuleArgs(string propertyName, string propertyFriendlyName, int maxLength)
				: base(propertyName, propertyFriendlyName)
			{
				this.maxLength = maxLength;
			}

			/// <summary>
			/// The longest length allowed.
			/// </summary>
			public int MaxLength
			{
				get { return maxLength; }
			}
		}
	}
}
