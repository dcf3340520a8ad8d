/*
 * Diet assignment for one cattle by tag: a diet id, active and inactive dates, and an active flag.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleMetaDataModel
    {
		public string CattleId { get; set; }
		public string TagNumber { get; set; }
		public string DietId { get; set; }
		public DateTime? ActiveDate { get; set; }
		public DateTime? InActiveDate { get; set; }
		public bool IsActiveDiet { get; set; }

	}
}
