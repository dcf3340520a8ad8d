/*
 * Request body for an activity history range. Both dates are required and also carry
 * DateMustNotBeGreaterThanToday, while UserId has no validation attribute.
 */
using Quarebex.APIs.Common.Helpers;
using System;
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class ActivityHistoryDataModel
    {
        public string UserId { get; set; }
        [Required]
        [DateMustNotBeGreaterThanToday]
        public DateTime StartDate { get; set; }
        [Required]
        [DateMustNotBeGreaterThanToday]
        public DateTime EndDate { get; set; }
    }
}
