/*
 * Carries the identifying and breed fields of one cattle, nested as CattleInfo inside the activity
 * models.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ActivityCattleInfoModel
	{
		public string CattleId { get; set; }
		public string CattleProfilePicPath { get; set; }
		public string CooperativeNumber { get; set; }
		public string TagNumber { get; set; }
		public string CattleBreed { get; set; }
		public string CattleBreedMaster { get; set; }
	}
}
