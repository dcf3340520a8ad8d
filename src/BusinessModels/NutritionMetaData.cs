/*
 * One diet entry for a cattle: quantities and costs as decimals, an active date, an optional
 * inactive date, day counts and an optional weight.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class NutritionMetaData
    {
        public string CattleId { get; set; }

        public string DietId { get; set; }

        public string? DietName { get; set; }

        public decimal Quantity { get; set; }

        public decimal TotalQuantity { get; set; }

        public string Unit { get; set; }

        public decimal DailyDietCost { get; set; }

        public decimal TotalCost { get; set; }

        public DateTime ActiveDate { get; set; }

        /// <summary>
        /// Nullable end date. Nothing here derives TotalDays, TotalQuantity or TotalCost from the
        /// dates or the daily values; callers set them all.
        /// </summary>
        public DateTime? InActiveDate { get; set; }

        public int TotalDays { get; set; }
        public int DayFrom { get; set; }
        public int DayTo { get; set; }
        public decimal? CattleWeight { get; set; }
    }

}
