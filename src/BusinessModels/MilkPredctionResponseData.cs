/*
 * Holds milk-yield predictions for one cattle id under a MongoDB ObjectId. Five nested types carry
 * the data: per-month yield lists, monthly predictions, month-wise totals, and lactation-wide
 * average and total yield ranges.
 */
using MongoDB.Bson;
using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class MilkPredctionResponseData
    {

        /// <summary>
        /// Because the property is named Id, the MongoDB C# driver maps it to the document's _id by
        /// convention.
        /// </summary>
        public ObjectId Id { get; set; }
        public string CattleId { get; set; }
        public List<YieldsPerMonth> YieldsPerMonths { get; set; }
        public List<MonthlyMilkPredictionWhenYieldInfoAvailable> MonthlyMilkPredictionWhenYieldInfoAvailable { get; set; }
        public List<TotalMilkPredictionMonthWise> TotalMilkPredictionMonthWise { get; set; }
        public AvgYieldInLactation AvgYieldInLactation { get; set; }
        public TotalYieldInLactation TotalYieldInLactation { get; set; }

    }

    public class AvgYieldInLactation
    {
        /// <summary>
        /// Parallel min and max lists plus scalar totals. Nothing here computes the totals from the
        /// lists, and TotalYieldInLactation follows the same layout.
        /// </summary>
        public List<double> MinAvgYield { get; set; }
        public List<double> MaxAvgYield { get; set; }
        public double TotalMinAvgYield { get; set; }
        public double TotalMaxAvgYield { get; set; }
    }

    public class MonthlyMilkPredictionWhenYieldInfoAvailable
    {
        public int LactationMonth { get; set; }
        /// <summary>
        /// An int here, whereas TotalMilkPredictionMonthWise.MonthlyYield is a double, so only that
        /// type can hold fractional yields.
        /// </summary>
        public int MonthlyYield { get; set; }
    }

    public class TotalMilkPredictionMonthWise
    {

        public int LactationMonth { get; set; }
        public double MonthlyYield { get; set; }
    }

    public class TotalYieldInLactation
    {
        public List<double> MinTotalYield { get; set; }
        public List<double> MaxTotalYield { get; set; }
        public double TotalMinTotalYield { get; set; }
        public double TotalMaxTotalYield { get; set; }
    }

    public class YieldsPerMonth
    {
        public int LactationMonth { get; set; }
        /// <summary>
        /// Whole-number yields gathered under this lactation month.
        /// </summary>
        public List<int> DimWiseYields { get; set; }
    }
}
