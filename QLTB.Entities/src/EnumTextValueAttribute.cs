using System;

namespace QLTB.Entities
{
	/// <summary>
	/// The text of an enum member, read through <see cref="EntityHelper.GetAttribute{TAttribute}"/>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class EnumTextValueAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance with the member's text.
		/// </summary>
		public EnumTextValueAttribute(string text)
		{
			Text = text;
		}

		/// <summary>The member's text, e.g. the column name.</summary>
		public string Text { get; private set; }
	}
}
