/*
 * Holds five whole-number cattle counts. Each is a non-nullable int, so a count that is never set
 * reads as 0.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmCattleBreakdownDetails
    {
        public int MilchCount { get; set; }
        public int HeiferCount { get; set; }
        public int CalfCount { get; set; }
        public int BullCount { get; set; }
        public int HerdCount { get; set; }
    }

}
