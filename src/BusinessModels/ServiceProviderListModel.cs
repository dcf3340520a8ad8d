/*
 * One service provider row with contact, KYC, roles, an organization name and two flags, plus
 * location and organization entries.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ServiceProviderListModel
    {
        public string UserId { get; set; }
        public string CountryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string ProfilePic { get; set; }
        public string FullName { get; set; }
        public List<string> Roles { get; set; }
        public DateTime? RegisteredOn { get; set; }
        public string KycStatus { get; set; }
        public string KycId { get; set; }
        /// <summary>
        /// A single organization name sits beside the OrganizationDetail list. Nothing here keeps
        /// the two in step.
        /// </summary>
        public string OrganizationName { get; set; }
        public bool IsActive { get; set; }
        public bool IsActiveContract { get; set; }
        public List<SpLocations> Locations { get; set; }
        public List<OrganizationListingModel> OrganizationDetail { get; set; }
    }
}
