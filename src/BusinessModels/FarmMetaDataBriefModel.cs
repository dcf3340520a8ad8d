/*
 * Gathers a farm's identity, owner, address and location details into one shape, together with its
 * cattle, milking, diet and shed data. Among the strings, only FarmId lacks the ? mark. That mark
 * only changes compiler warnings, and nothing here checks it at run time.
 */
using Newtonsoft.Json;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmMetaDataBriefModel
    {
        public string FarmId { get; set; }

        public string? FarmLocation { get; set; }

        public string? FarmLocationAlias { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        /// <summary>
        /// Offset from UTC in whole minutes, so 5 h 30 min is stored as 330. It is null when
        /// unknown.
        /// </summary>
        public int? UtcOffsetInMins { get; set; }

        public string? FarmName { get; set; }

        public string? FarmOwnerCountryCode { get; set; }

        public string? FarmOwnerPhoneNumber { get; set; }

        public string? FarmOwnerId { get; set; }

        public string? FarmOwnerName { get; set; }

        public string? FarmOwnerPreferredLanguage { get; set; }

        public string? FarmOwnerProfilePicPath { get; set; }

        public string? QuarebexFarmId { get; set; }

        public string? AddressLine1 { get; set; }

        public string? AddressLine2 { get; set; }

        public string? AlternativeLocalityName { get; set; }

        public string? FarmPostOffice { get; set; }

        public string? LocationSource { get; set; }

        /// <summary>
        /// The Report* fields form a second set of address parts beside the Farm* ones. Nothing
        /// here copies one set into the other.
        /// </summary>
        public string? ReportLocality { get; set; }

        public string? ReportAdministrativeArea { get; set; }

        public string? ReportSubAdministrativeArea { get; set; }

        public string? ReportState { get; set; }

        public string? ReportCountry { get; set; }

        public string? ReportPostOffice { get; set; }

        public string? ReportPinCode { get; set; }

        public string? SanitizationStatus { get; set; }

        public string? ReportReason { get; set; }

        public List<CattleMetaDataBriefModel> Cattle { get; set; }

        public ViewFarmMilkingDataModel FarmMilkingData { get; set; }

        public List<DietInfoModel> DietInfo { get; set; }
        public List<ShedGroupModel> ShedGroups { get; set; }
        /// <summary>
        /// Typed as object, so elements can have any shape. Newtonsoft turns such elements into
        /// JObject or other token types rather than a concrete class.
        /// </summary>
        public List<object> CattleData { get; set; }

    }

}
