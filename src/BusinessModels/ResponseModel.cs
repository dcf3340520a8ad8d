/*
 * Wraps a status value with a payload typed as object, so any value fits.
 */
using Quarebex.APIs.Common.Enums;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class ResponseModel
    {
        public ResponseStatus Status { get; set; }
        public object Data { get; set; }
    }

}
