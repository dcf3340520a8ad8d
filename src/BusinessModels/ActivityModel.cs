/*
 * Same shape as ActivityDataModel: an activity name, an optional date and the cattle info.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ActivityModel
	{
		//Activity Details
		public string Activity { get; set; }
		public DateTime? Date { get; set; }
		public ActivityCattleInfoModel CattleInfo { get; set; }
	}
}
