/*
 * Rejects a DateTime whose calendar date is later than today's local date, and lets null pass.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.Helpers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class DateMustNotBeGreaterThanTodayAttribute : ValidationAttribute
    {
        private const string DefaultErrorMessage = "{0} must not be greater than today";

        public DateMustNotBeGreaterThanTodayAttribute()
            : base(DefaultErrorMessage)
        {
        }

        public override string FormatErrorMessage(string name)
        {
            return string.Format(DefaultErrorMessage, name);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success;
            }

            // Only the date parts are compared, so a time later today still passes; the value must
            // be a boxed DateTime.
            DateTime inputDate = (DateTime)value;

            if (inputDate.Date > DateTime.Now.Date)
            {
                // The placeholder is filled with the input's short date text, so the message names
                // the date rather than the member.
                return new ValidationResult(FormatErrorMessage(inputDate.ToShortDateString()));
            }

            return ValidationResult.Success;
        }
    }

}
