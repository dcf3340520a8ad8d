/*
 * A farm's location: latitude and longitude held as strings, the location text, two address lines,
 * an alternative locality name and an optional farm id.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class UserFarmLocationModel
    {
        public string FarmLatitude { get; set; }
        public string FarmLongitude { get; set; }
        public string FarmLocation { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AlternativeLocalityName { get; set; }

        public string? FarmId { get; set; }
    }
}
