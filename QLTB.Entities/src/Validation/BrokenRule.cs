/*
 * Records a validation rule that failed, holding the rule name, its description and the property
 * it checks. The values are copied from a ValidationRuleInfo when the object is created and can be
 * read but not changed afterwards.
 */
using System;
using System.ComponentModel;
using QLTB.Entities.Validation;

namespace QLTB.Entities.Validation
{
    /// <summary>
    /// Represents a validation rule that has been broken.
    /// </summary>
    [Serializable]
    public class BrokenRule
    {
        private string _ruleName;
        private string _description;
        private string _property;

        /// <summary>
        /// Prevent public instantiation.
        /// </summary>
        private BrokenRule()
        { }

        /// <summary>
        /// Create a new instance from a rule.
        /// </summary>
        internal BrokenRule(ValidationRuleInfo rule)
        {
            // The values are copied now, so later changes to the rule's arguments leave this
            // record unchanged.
            _ruleName = rule.RuleName;
            _description = rule.ValidationRuleArgs.Description;
            _property = rule.ValidationRuleArgs.PropertyName;
        }

        /// <summary>
        /// The name of the rule.
        /// </summary>
        public string RuleName { get { return _ruleName; } }

        /// <summary>
        /// A description of the rule as specified by the
        /// rule implementor.
        /// </summary>
        public string Description { get { return _description; } }

        /// <summary>
        /// The name of the property the rule is implemented for.
        /// </summary>
        public string Property { get { return _property; } }
    }
}
