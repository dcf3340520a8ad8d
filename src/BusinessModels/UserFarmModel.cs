/*
 * Pairs a country code with an optional user name and an optional farm id.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class UserFarmModel
    {
        public string CountryCode { get; set; }
        public string? UserName { get; set; }
        public string? FarmId { get; set; }
    }
}
