/*
 * A full search result for one farm: identity, owner details, coordinates and distance, upcoming
 * activities, cattle entries with a count, and a detailed address breakdown.
 */
using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class SearchFarmResponseModel
    {
        public string FarmId { get; set; }
        public string? QuarebexFarmId { get; set; }
        public string FarmName { get; set; }
        public string FarmOwnerId { get; set; }
        public string FarmOwnerName { get; set; }
        public string FarmOwnerFirstName { get; set; }
        public string FarmOwnerMiddleName { get; set; }
        public string FarmOwnerLastName { get; set; }
        public string FarmOwnerPhoneNumber { get; set; }
        public string FarmLocation { get; set; }
        public string FarmOwnerProfilePicPath { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        /// <summary>
        /// Distance stays null when not set. Coordinates here are nullable doubles, unlike the
        /// string coordinates used by several other models.
        /// </summary>
        public double? DistanceInKm { get; set; }
        public string? AddressLine1 { get; set; }
        public string? AddressLine2 { get; set; }
        public string? AlternativeLocalityName { get; set; }
        /// <summary>
        /// Both lists start null. FarmCattleCount is a separate nullable int that is not read from
        /// FarmCattle, so the two can differ.
        /// </summary>
        public List<ActivityModel> UpcomingActivities { get; set; }
        public List<ViewFarmCattleDetailModel> FarmCattle { get; set; }
        public int? FarmCattleCount { get; set; }

        /// <summary>
        /// From here on, every field is an optional string holding the farm's time zone or a part
        /// of its address.
        /// </summary>
        public string? FarmLocationAlias { get; set; }
        public string? FarmTimeZone { get; set; }
        public string? State { get; set; }
        public string? Country { get; set; }
        public string? AdministrativeArea { get; set; }
        public string? Locality { get; set; }
        public string? AddressComponent { get; set; }
        public string? SubAdministrativeArea { get; set; }
        public string? SubLocality { get; set; }
        public string? FarmPostOffice { get; set; }
        public string? LocationSource { get; set; }
        public string? FarmPinCode { get; set; }
    }
}
