/*
 * Describes one farm diet: its name, total feed amount and cost, and five item lists split by feed
 * kind. Each item holds an id, a quantity and a price per kilogram. Amounts and money use decimal,
 * which avoids binary rounding in sums.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class DietInfoModel
    {
        public string Id { get; set; }
        public string FarmId { get; set; }
        public string DietName { get; set; }
        /// <summary>
        /// TotalAmountOfFeed and Cost are non-nullable and read 0 when unset, while item Quantity
        /// and PricePerKG are nullable and may be missing.
        /// </summary>
        public decimal TotalAmountOfFeed { get; set; }
        public decimal Cost { get; set; }
        public List<RawMaterialModel> RawMaterials { get; set; }
        public List<CompanyFeedItemModel> CompanyFeedItems { get; set; }
        public List<DryFodderDietModel> DryFodderItems { get; set; }
        public List<GreenFodderDietModel> GreenFodderItems { get; set; }
        public List<HomeMixFeedDietModel> HomeMixFeedItems { get; set; }

        /// <summary>
        /// The five nested item classes share one shape but are distinct types, so an item cannot
        /// move between lists without being copied.
        /// </summary>
        public class RawMaterialModel
        {
            public string ItemId { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? PricePerKG { get; set; }
        }
        public class CompanyFeedItemModel
        {
            public string ItemId { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? PricePerKG { get; set; }
        }
        public class DryFodderDietModel
        {
            public string ItemId { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? PricePerKG { get; set; }
        }
        public class GreenFodderDietModel
        {
            public string ItemId { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? PricePerKG { get; set; }
        }
        public class HomeMixFeedDietModel
        {
            public string ItemId { get; set; }
            public decimal? Quantity { get; set; }
            public decimal? PricePerKG { get; set; }
        }
    }
}
