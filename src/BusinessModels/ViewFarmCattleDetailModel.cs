/*
 * An empty model class; it declares no properties, so carries no data.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ViewFarmCattleDetailModel
    {
    }
}
