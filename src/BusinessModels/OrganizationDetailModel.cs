/*
 * Names an organization by id, name and logo, and lists its types as strings so one organization
 * can have several.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class OrganizationDetailModel
    {
        public string OrganizationId { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationLogo { get; set; }
        public List<string> OrganizationType { get; set; }
    }

}
