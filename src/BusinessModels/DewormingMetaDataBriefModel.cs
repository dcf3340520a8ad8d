/*
 * One deworming record: the brand, the time, who processed and recorded it, cost, amount and proof
 * path, with the dewormers listed alongside their Master counterparts.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class DewormingMetaDataBriefModel
    {
        public string DewormingId { get; set; }
        public string DewormerBrandName { get; set; }
        public DateTime? DewormingDateTime { get; set; }
        public string ProcessedBy { get; set; }
        public string ProcessedByName { get; set; }
        public double? Cost { get; set; }
        public string DewormingProofFilePath { get; set; }
        public string RecordedBy { get; set; }
        public double? Amount { get; set; }
        public List<string> Dewormers { get; set; }
        public List<string> DewormersMaster { get; set; }
    }
}
