/*
 * Places a cattle in a farm, shed and group; PartialCattle is a plain flag that defaults to false.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleFarmModel
    {
        public string CattleId { get; set; }
        public string ShedId { get; set; }
        public string GroupId { get; set; }
        public string FarmId { get; set; }
        public bool PartialCattle { get; set; }        
    }
}
