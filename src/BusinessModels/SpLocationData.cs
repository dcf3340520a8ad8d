/*
 * One provider location: coordinates as strings, an optional distance, address text, an alias and
 * the services offered there.
 */
using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class SpLocationData
    {
        public string LocationId { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public double? DistanceInKm { get; set; }
        public string Address { get; set; }
        public string AddressAlias { get; set; }
        public List<string> AvailableServices { get; set; }
    }
}
