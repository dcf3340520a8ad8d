/*
 * One payment: its date and amount. Both are non-nullable, so unset values read DateTime.MinValue
 * and 0.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class PaymentDetailModel
    {
        public DateTime PaidDate { get; set; }
        public double PaidAmount {get;set;}
    }
}
