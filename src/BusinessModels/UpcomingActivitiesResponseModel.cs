/*
 * A farm result built around its upcoming activities: owner identity and contact, coordinates,
 * optional distance and address, and two service flags.
 */
using Quarebex.APIs.Common.Requests;
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class UpcomingActivitiesResponseModel
    {
        public string FarmId { get; set; }
        public string? QuarebexFarmId { get; set; }
        public string FarmName { get; set; }
        public string FarmOwnerId { get; set; }
        public string FarmOwnerName { get; set; }
        public string? FarmOwnerFirstName { get; set; }
        public string? FarmOwnerMiddleName { get; set; }
        public string? FarmOwnerLastName { get; set; }
        public string FarmOwnerPhoneNumber { get; set; }
        public string FarmLocation { get; set; }
        public string FarmOwnerProfilePicPath { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? DistanceInKm { get; set; }
        public string? AddressLine1 { get; set; }
        public string? AddressLine2 { get; set; }
        public string? AlternativeLocalityName { get; set; }
        /// <summary>
        /// IsAIServiceOpted and IsVetServiceOpted are nullable, so each can read true, false or
        /// null.
        /// </summary>
        public bool? IsAIServiceOpted { get; set; }
        public bool? IsVetServiceOpted { get; set; }

        /// <summary>
        /// Starts null until assigned. Each entry is a ViewUpcomingActivitiesModel.
        /// </summary>
        public List<ViewUpcomingActivitiesModel> UpcomingActivities { get; set; }
    }
}
