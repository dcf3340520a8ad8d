/*
 * Query inputs for a farm's milking data: an optional date range whose ends stay null when absent,
 * and an optional pincode.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmMilkingParamModel
    {
        public string FarmId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string? Pincode { get; set; }
    }

}
