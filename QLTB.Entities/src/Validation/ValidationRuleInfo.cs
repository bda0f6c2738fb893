namespace QLTB.Entities.Validation
{
	/// <summary>
	/// One rule of an entity: the check and the property it is run on.
	/// </summary>
	public class ValidationRuleInfo
	{
		private ValidationRuleHandler handler;
		private ValidationRuleArgs args;

		/// <summary>
		/// Initializes a new instance for a check and its arguments.
		/// </summary>
		public ValidationRuleInfo(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			this.handler = handler;
			this.args = args;
		}

		/// <summary>
		/// The rule's name: the check's method and the property, e.g. "NotNull(TenMail)".
		/// </summary>
		public string RuleName
		{
			get { return handler.Method.Name + "(" + args.PropertyName + ")"; }
		}

		/// <summary>
		/// The arguments the check is run with.
		/// </summary>
		public ValidationRuleArgs ValidationRuleArgs
		{
			get { return args; }
		}

		/// <summary>
		/// Runs the check on the target; false when the value breaks the rule.
		/// </summary>
		public bool Invoke(object target)
		{
			return handler(target, args);
		}
	}
}
