/*
 * Collects the user, contact, farm and cattle details used to build a notification, including
 * device tokens and an optional day gap.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class NotificationBuilderModel
    {
        public string UserId { get; set; }
        public string Username { get; set; }
        public string PreferredLanguage { get; set; }
        public List<string> FcmTokens { get; set; }
        public string CountryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string FarmId { get; set; }
        public string FarmOwner { get; set; }

        public string FarmerPhoneNumber { get; set; }

        public List<string> CattleIds { get; set; }

        /// <summary>
        /// Nullable, so a missing gap stays null instead of reading as 0 days.
        /// </summary>
        public int? daysDifference { get; set; }

    }

}
