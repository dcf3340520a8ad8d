/*
 * Applies a RangeAttribute check to a member only when another property of the same object holds a
 * given value. IsValid finds that property by name on the object's runtime type and compares its
 * text case-insensitively with DependentValue. On a match it delegates to the inner range check.
 * If the named property does not exist, no check is made.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Quarebex.APIs.Common.Helpers
{
    public class RangeIfAttribute : ValidationAttribute
    {
        protected RangeAttribute _innerAttribute;
        public string DependentProperty { get; set; }
        public string DependentValue { get; set; }
        public RangeIfAttribute(string dependentProperty, string dependentValue, double minimum, double maximum)
        {
            _innerAttribute = new RangeAttribute(minimum, maximum);
            DependentProperty = dependentProperty;
            DependentValue = dependentValue;
        }
        /// <summary>
        /// This constructor and the next leave DependentValue null, so the range is enforced only
        /// when the dependent property's value is null.
        /// </summary>
        public RangeIfAttribute(string dependentProperty, int minimum, int maximum)
        {
            _innerAttribute = new RangeAttribute(minimum, maximum);
            DependentProperty = dependentProperty;
        }

        public RangeIfAttribute(string dependentProperty, Type type, string minimum, string maximum)
        {
            _innerAttribute = new RangeAttribute(type, minimum, maximum);
            DependentProperty = dependentProperty;
        }
        public override string FormatErrorMessage(string name)
        {
            return _innerAttribute.FormatErrorMessage(name);
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            PropertyInfo property = validationContext.ObjectInstance.GetType().GetProperty(DependentProperty);
            if (property != null)
            {
                var enforceRange = false;
                // For example, with a dependent value of "PD", a property holding "pd" enforces
                // the range and one holding "PDX" does not.
                if (property.GetValue(validationContext.ObjectInstance, null)?.ToString().ToLower() == DependentValue?.ToLower())
                {
                    enforceRange = true;
                }
                if (enforceRange && !_innerAttribute.IsValid(value))
                {
                    // The error is attached to the validated member's name so it shows against
                    // that field.
                    return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
                }
            }
            return ValidationResult.Success;
        }
    }
}
