/*
 * Rejects a breeding-days value below 21 when the object being validated has an Activity of "PD".
 * Every other value passes, including null.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.Helpers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class BreedingDaysDifferenceAttribute : ValidationAttribute
    {
        private const string DefaultErrorMessage = "PD must be greater than or equal to 21 days after Insemination.";

        public BreedingDaysDifferenceAttribute()
            : base(DefaultErrorMessage) {}

        public override string FormatErrorMessage(string name)
        {
            return DefaultErrorMessage;
        }

        protected override ValidationResult IsValid(object? value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success;
            }

            // Round-trips the whole validated object through JSON so its Activity member can be
            // read by its serialized name, which must be exactly "Activity", case included.
            var objectDictionary = JsonConvert.DeserializeObject<Dictionary<object, object>>(JsonConvert.SerializeObject(validationContext.ObjectInstance));
            string activityType = "";
            if (objectDictionary.ContainsKey("Activity"))
            {
                activityType = objectDictionary["Activity"].ToString();
            }

            // The member must hold a boxed int. For example, with Activity "PD" a value of 14
            // fails and 21 passes, while any other Activity lets 14 pass.
            int breedingDays = (int) value;
            if (activityType.Equals("PD") && breedingDays < 21)
            {
                return new ValidationResult(FormatErrorMessage(breedingDays.ToString()));
            }

            return ValidationResult.Success;
        }
    }
}
