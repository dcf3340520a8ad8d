/*
 * Carries a user's notification target and message, along with per-type subscription flags and
 * optional day intervals.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class NotificationModel
    {
        /// <summary>
        /// DataAnnotations validation rejects a null, empty or whitespace-only UserId.
        /// </summary>
        [Required]
        public string UserId { get; set; }
        public string CountryCode { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Joins country code and phone with no separator, so "CC" and "123" give "CC123". A null
        /// part becomes empty text, leaving only the other part.
        /// </summary>
        public string Destination
        {
            get
            {
                return $"{CountryCode}{Phone}";
            }
        }
        public string FarmId { get; set; }

        public List<string> CattleIds { get; set; }

        public string Message { get; set; }
        public bool IsHeatNotificationSubscribed { get; set; }

        public bool IsPdNotificationSubscribed { get; set; }

        /// <summary>
        /// The interval fields are nullable ints that stay null when not given. The subscription
        /// flags are plain bools that read false when unset.
        /// </summary>
        public int? PdDaysInteveral { get; set; }

        public bool IsCalvingNotificationSubscribed { get; set; }

        public int? CalvingDaysInterval { get; set; }

        public bool IsDryNotificationSubscribed { get; set; }

        public int? DryDaysInterval { get; set; }

        public bool IsVaccinationNotificationSubscribed { get; set; }

        public bool IsDewormingNotificationSubscribed { get; set; }

        public bool IsTreatmentNotificationSubscribed { get; set; }

        public bool IsInsuranceNotificationSubscribed { get; set; }
    }

}
