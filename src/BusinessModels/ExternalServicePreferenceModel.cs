/*
 * Names a service with a nullable opted flag that can be true, false or null.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class ExternalServicePreferenceModel
    {
        public string Service { get; set; }
        public bool? IsServiceOpted { get; set; }
    }
}
