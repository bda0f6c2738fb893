namespace QLTB.Entities.Validation
{
	/// <summary>
	/// The property a rule checks; the rule writes its message into <see cref="Description"/>
	/// when the value breaks it.
	/// </summary>
	public class ValidationRuleArgs
	{
		private string propertyName;
		private string propertyFriendlyName;
		private string description;

		/// <summary>
		/// Initializes a new instance for a property and the name shown in messages.
		/// </summary>
		/// <param name="propertyName">The property checked, e.g. "TenMail".</param>
		/// <param name="propertyFriendlyName">The name the messages use, e.g. "Ten Mail".</param>
		public ValidationRuleArgs(string propertyName, string propertyFriendlyName)
		{
			this.propertyName = propertyName;
			this.propertyFriendlyName = propertyFriendlyName;
		}

		/// <summary>
		/// The property checked.
		/// </summary>
		public string PropertyName
		{
			get { return propertyName; }
		}

		/// <summary>
		/// The name the messages use for the property.
		/// </summary>
		public string PropertyFriendlyName
		{
			get { return propertyFriendlyName; }
		}

		/// <summary>
		/// The message of the last check that failed.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}
}
