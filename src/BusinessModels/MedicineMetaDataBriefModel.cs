/*
 * One medicine entry: optional id, name and dosage, plus a unit string for that dosage.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class MedicineMetaDataBriefModel
    {
        public string? MedicineId { get; set; }

        public string? Medicine { get; set; }

        public double? Dosage { get; set; }

        public string Unit { get; set; }

    }

}
