/*
 * Assigns a user to a farm with a farm role and a list of ShedGroupModel entries.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class AddingUserToExistingFarmModel
    {
        public string UserId { get; set; }
        public string FarmId { get; set; }
        public List<ShedGroupModel> ShedGroups { get; set; }
        public string FarmRole { get; set; }
    }
}
