/*
 * Pairs a farm id with a milking date. The date is non-nullable, so if unset it holds
 * DateTime.MinValue.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmCattleModel
    {
        public string FarmId { get; set; }
        public DateTime MilkingDate { get; set; }
    }

}
