/*
 * One lactation: required start and end dates, plus an optional count and calving date that stay
 * null when unknown.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class LactationMetaDataModel
    {
        public int? LactationCount { get; set; }
        public DateTime LactationStartDate { get; set; }
        public DateTime LactationEndDate { get; set; }
        public DateTime? CalvingDate { get; set; }
    }

}
