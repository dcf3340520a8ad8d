/*
 * Takes either a single cattle id or a list of them. Both are optional.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class SilentNotificationCattleModel
    {
        public string? CattleId { get; set; }
        public List<string>? CattleIds { get; set; }
    }

}
