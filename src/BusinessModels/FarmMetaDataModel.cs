/*
 * Pairs a farm id with a list of detailed metadata for its cattle.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmMetaDataModel
    {
        public string FarmId { get; set; }
        public List<CattleMetaDataModel> Cattle { get; set; }
    }

}
