/*
 * A service provider location with coordinates as strings, optional address parts down to post
 * office and pin code, and warehouse and preferred flags.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class SpLocations
    {
        public string? LocationId { get; set; }
        public string? Latitude { get; set; }
        public string? Longitude { get; set; }
        public string? State { get; set; }
        public string? AdministrativeArea { get; set; }
        public string? Locality { get; set; }
        public string? Country { get; set; }
        public string? Address { get; set; }
        public string? AddressAlias { get; set; }
        public string? PinCode { get; set; }
        /// <summary>
        /// IsWarehouseLocation is a plain bool that reads false when unset. IsPreferredLocation is
        /// nullable, so it can also be null.
        /// </summary>
        public bool IsWarehouseLocation { get; set; }
        public bool? IsPreferredLocation { get; set; }
        public string? SubLocality { get; set; }
        public string? SubAdministrativeArea { get; set; }
        public string? PostOffice { get; set; }
        public string? LocationSource { get; set; }
    }

}
