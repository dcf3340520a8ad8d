/*
 * Gathers one farmer's identity and farm address, a date, payment totals and seven lists of
 * activity records into a single result.
 */
using Quarebex.APIs.Common.Requests;
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class GetFarmerActivityDetailModel
    {
        public string FarmId { get; set; }
        public string UserId { get; set; }
        public string? FirstName { get; set; }
        public string? MiddleName { get; set; }
        public string? LastName { get; set; }
        public string? PhoneNumber { get; set; }
        public string? ProfilePic { get; set; }
        public string? FarmLocation { get; set; }
        public string? AddressLine1 { get; set; }
        public string? AddressLine2 { get; set; }
        public string? AlternativeLocalityName { get; set; }
        /// <summary>
        /// Non-nullable, so if never assigned it holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Date { get; set; }
        public string? PaymentStatus { get; set; }
        /// <summary>
        /// Amounts are doubles, and an unset amount reads 0. Nothing here ties DueAmount to
        /// TotalPaymentAmount or to PaymentDetail.
        /// </summary>
        public double TotalPaymentAmount { get; set; }
        public double DueAmount { get; set; }
        public PaymentDetailModel? PaymentDetail { get; set; }
        /// <summary>
        /// All seven activity lists share the ActivityDataModel type and start null, so each one
        /// must be checked or set before iterating.
        /// </summary>
        public List<ActivityDataModel> VaccinationActivity { get; set; }
        public List<ActivityDataModel> InseminationActivity { get; set; }
        public List<ActivityDataModel> PdActivity { get; set; }
        public List<ActivityDataModel> CalvingActivity { get; set; }
        public List<ActivityDataModel> DewormingActivity { get; set; }
        public List<ActivityDataModel> FollowUpActivity { get; set; }
        public List<ActivityDataModel> TreatmentActivity { get; set; }


    }
}
