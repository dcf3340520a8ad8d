/*
 * One service provider as listed across all roles: identity, KYC status, registration time, roles,
 * locations, organizations, a favourite flag and a rating.
 */
using Quarebex.APIs.Common.Helpers;
using Quarebex.APIs.Common.Requests;
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class ServiceProviderListForAllRoles
    {
        public string UserId { get; set; }
        public string CountryCode { get; set; }
        public string FullName { get; set; }
        public string ProfilePic { get; set; }
        public bool IsActive { get; set; }
        public string KycStatus { get; set; }
        public string KycId { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime? RegisteredOn { get; set; }
        public List<string> Roles { get; set; }
        public List<SpLocationData> LocationData { get; set; }
        public List<OrganizationListingModel> OrganizationDetail { get; set; }
        public bool IsFavourite { get; set; }
        /// <summary>
        /// A non-nullable decimal, so an unrated provider reads 0. IsFavourite likewise reads false
        /// when unset.
        /// </summary>
        public decimal UserRatting { get; set; }
    }
}
