/*
 * One activity entry tied to a cattle and a farm, with its details text, an optional date, an id
 * and the device and location block.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ActivityLog
    {
        public string CattleId { get; set; }
        public string Activity { get; set; }
        public string ActivityDetails { get; set; }
        public DateTime? ActivityDate { get; set; }
        public string ActivityId { get; set; }
        public string FarmId { get; set; }
        public ActivityCommonInformation DeviceAppLocationinfo { get; set; }
    }
}
