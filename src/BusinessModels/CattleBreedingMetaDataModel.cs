/*
 * Wraps a single ViewBreedingActivityBriefInfoModel as CattleBreedingData.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleBreedingMetaDataModel
    {
        public ViewBreedingActivityBriefInfoModel CattleBreedingData { get; set; }
    }
}
