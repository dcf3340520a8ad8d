/*
 * Holds a set of cattle split into early, mid and late days-in-milk bands. Each band has a count,
 * a percent and the ids in that band, alongside the full CattleIds list and TotalCattle.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleMilkingAnalysisDetailModel
    {
        public List<string> CattleIds { get; set; }
        //  Days in milk: 5-90 days
        public int EarlyCount { get; set; }
        public double EarlyPercent { get; set; }
        public List<string> EarlyCattle { get; set; }
        //  Days in milk: 90-180 days
        public int MidCount { get; set; }
        public double MidPercent { get; set; }
        public List<string> MidCattle { get; set; }
        //  Days in milk: >180 days
        public int LateCount { get; set; }
        public double LatePercent { get; set; }
        public List<string> LateCattle { get; set; }
        public int TotalCattle { get; set; }
    }
}
