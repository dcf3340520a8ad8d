/*
 * Holds the device, app and location details that go with an activity. DataAnnotations validation
 * rejects null, empty or whitespace values in the five [Required] strings, while ClientIpAddress
 * may be left out.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class ActivityCommonInformation
    {
        [Required] public string Longitude { get; set; }
        [Required] public string Latitude { get; set; }
        [Required] public string DeviceName { get; set; }
        [Required] public string DeviceType { get; set; }
        [Required] public string AppKey { get; set; }
        public string ClientIpAddress { get; set; }
    }
}
