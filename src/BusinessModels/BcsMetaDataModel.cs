/*
 * One dated Bcs reading with a day count and a peak flag.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class BcsMetaDataModel
    {
        public double Bcs { get; set; }
        public bool IsPeak { get; set; }
        public int Days { get; set; }
        public DateTime Date { get; set; }
    }
}
