/*
 * Pairs a user id with that user's list of SpLocationData entries.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class DistributorLocationList
    {
        public string UserId { get; set; }
        public List<SpLocationData> Locations { get; set; }
    }

}
