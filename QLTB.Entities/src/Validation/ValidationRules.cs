using System.Collections.Generic;

namespace QLTB.Entities.Validation
{
	/// <summary>
	/// The rules of one entity and the ones its values broke at the last check.
	/// </summary>
	public class ValidationRules
	{
		private object target;
		private List<ValidationRuleInfo> rules = new List<ValidationRuleInfo>();
		private List<BrokenRule> brokenRules = new List<BrokenRule>();

		/// <summary>
		/// Initializes a new instance for the entity the rules check.
		/// </summary>
		public ValidationRules(object target)
		{
			this.target = target;
		}

		/// <summary>
		/// Adds a rule: the check and the property it is run on.
		/// </summary>
		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			rules.Add(new ValidationRuleInfo(handler, args));
		}

		/// <summary>
		/// Runs every rule on the current values; true when none is broken.
		/// </summary>
		public bool Validate()
		{
			brokenRules.Clear();
			foreach (ValidationRuleInfo rule in rules)
			{
				if (!rule.Invoke(target))
					brokenRules.Add(new BrokenRule(rule));
			}
			return brokenRules.Count == 0;
		}

		/// <summary>
		/// The rules broken at the last <see cref="Validate"/>.
		/// </summary>
		public IList<BrokenRule> BrokenRules
		{
			get { return brokenRules.AsReadOnly(); }
		}
	}
}
