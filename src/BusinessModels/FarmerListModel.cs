/*
 * One flat record per farmer that joins user contact details, roles, farm identity, location parts
 * and recent activity times.
 */
using Newtonsoft.Json;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmerListModel
    {
        public string UserId { get; set; }
        public string CountryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string FullName { get; set; }
        public string PreferredLanguage { get; set; }
        public List<string> Roles { get; set; }
        public string FarmId { get; set; }
        /// <summary>
        /// The score, the coordinates and the three Last* times are strings, so no numeric or date
        /// parsing happens here. Callers format and parse them.
        /// </summary>
        public string FarmScore { get; set; }
        public string FarmLocation { get; set; }
        public string FarmLatitude { get; set; }
        public string FarmLongitude { get; set; }
        public string AdministrativeArea { get; set; }
        public string Locality { get; set; }
        /// <summary>
        /// Only the registration time is a real DateTime. It is nullable, so an unknown
        /// registration stays null.
        /// </summary>
        public DateTime? RegisteredOn { get; set; }
        /// <summary>
        /// Non-nullable, so an unset herd size reads 0 and an unset IsActive reads false. Neither
        /// can be told apart from a real value.
        /// </summary>
        public int HerdSize { get; set; }
        public bool IsActive { get; set; }
        public string CreatedBy { get; set; }
        public string State { get; set; }
        public string ProfilePicPath { get; set; }
        public string Country { get; set; }
        public string LastBreedingActivityDatetime { get; set; }
        public string LastMilkingDatetime { get; set; }
        public string LastAppOpenedDatetime { get; set; }
        public string SubLocality { get; set; }
        public string SubAdministrativeArea { get; set; }
        public string PostOffice { get; set; }
        public string LocationSource { get; set; }
    }

}
