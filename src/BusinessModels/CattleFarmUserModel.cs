/*
 * Links one cattle, farm and user by their ids.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleFarmUserModel
    {
        public string CattleId { get; set; }
        public string FarmId { get; set; }
        public string UserId { get; set; }
    }
}
