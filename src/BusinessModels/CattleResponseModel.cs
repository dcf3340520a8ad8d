/*
 * Pairs a ResponseStatus with a dynamic cattle payload whose members resolve only at runtime.
 */
using Quarebex.APIs.Common.Enums;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleResponseModel
    {
        public ResponseStatus Status { get; set; }
        public dynamic cattle { get; set; }
    }
}
