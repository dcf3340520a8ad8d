/*
 * A list of cattle ids with an optional farm id and an optional user id.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class UserCattleIdsModel
    {
        public string? FarmId { get; set; }
        public string? UserId { get; set; }
        public List<string> cattleIds { get; set; }
    }
}
