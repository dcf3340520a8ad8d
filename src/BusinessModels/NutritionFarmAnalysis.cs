/*
 * Holds nutrition totals as decimals, plus day and cattle counts. The subclass adds a cattle id
 * for per-animal figures.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class NutritionFarmAnalysis
    {
        public decimal TotalQuantity { get; set; }

        public decimal TotalCost { get; set; }

        public int TotalDays { get; set; }

        public int TotalNumbersCattle { get; set; }
    }

    public class NutritionFarmAnalysisWithCattleId : NutritionFarmAnalysis
    {
        public string CattleId { get; set; }

    }

}
