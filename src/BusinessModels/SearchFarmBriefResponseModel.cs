/*
 * A short search result for one farm: ids and name, owner contact and names, coordinates, address,
 * distance and its cattle list.
 */
using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class SearchFarmBriefResponseModel
    {
        public string FarmId { get; set; }
        public string? QuarebexFarmId { get; set; }
        public string? FarmName { get; set; }
        public string? FarmLocation { get; set; }
        public string? FarmOwnerCountryCode { get; set; }
        public string FarmOwnerPhoneNumber { get; set; }
        /// <summary>
        /// Owner names appear split into parts, whole as FarmOwnerName, and again as FirstName,
        /// MiddleName and LastName. Nothing here fills one set from another.
        /// </summary>
        public string? FarmOwnerFirstName { get; set; }
        public string? FarmOwnerMiddleName { get; set; }
        public string? FarmOwnerLastName { get; set; }
        public string FarmOwnerId { get; set; }
        public string? FarmOwnerName { get; set; }
        public string? FirstName { get; set; }
        public string? MiddleName { get; set; }
        public string? LastName { get; set; }
        public string? FarmOwnerProfilePicPath { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string? AddressLine1 { get; set; }
        public string? AddressLine2 { get; set; }
        public string? AlternativeLocalityName { get; set; }
        /// <summary>
        /// Nullable, so a result without a distance reads null rather than 0 km.
        /// </summary>
        public double? DistanceInKm { get; set; }
        public List<CattleDetailModel> Cattle { get; set; }
    }
}
