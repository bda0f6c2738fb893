namespace QLTB.Entities.Validation
{
	/// <summary>
	/// Delegate
	/// </summary>
	public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);

}
