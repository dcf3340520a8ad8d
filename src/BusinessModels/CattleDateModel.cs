/*
 * Date range for one cattle, with non-nullable start and end values and an optional lactation
 * start and end.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleDateModel
    {
        public string CattleId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime? LactationStartDate { get; set; }
        public DateTime? LactationEndDate { get; set; }        
    }
}
