/*
 * Holds follow-up input: remarks plus four nullable values (next-visit flag, day count, date, cure
 * flag) that default to null.
 */
using Newtonsoft.Json;

namespace Quarebex.APIs.Common.BuisnessModels.Treatment
{
    public class FollowUpVM
    {
        public bool? NextFollowupRequired { get; set; }
        public string Remarks { get; set; }
        public int? FollowupAfterDays { get; set; }
        public DateTime? FollowupDate { get; set; }
        public bool? IsCured { get; set; }
    }
}
