/*
 * Pairs an activity name and an optional date with the cattle it concerns.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ActivityDataModel
    {
        public string Activity { get; set; }
        public DateTime? Date { get; set; }
        public ActivityCattleInfoModel CattleInfo { get; set; }
    }
}
