/*
 * Wraps a list of organization details.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class SpOrganizationModel
    {
        public List<OrganizationDetailModel> OrganizationDetail { get; set; }
    }
}
