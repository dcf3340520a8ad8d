/*
 * One treatment record: time, provider, cure state, amount, follow-up plan, disease, symptoms,
 * medicines and the follow-ups recorded after it.
 */
using Newtonsoft.Json;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class TreatmentMetaDataBriefModel
    {
        public string? TreatmentId { get; set; }

        public DateTime? TreatmentDateTime { get; set; }

        public string? MedicationProofFile { get; set; }

        public string? TreatmentBy { get; set; }

        public string? TreatmentByName { get; set; }

        public bool? IsCured { get; set; }

        /// <summary>
        /// Unlike most fields here, Amount is a non-nullable double, so an unset amount reads 0.
        /// </summary>
        public double Amount { get; set; }

        public DateTime? IsCuredTimeStamp { get; set; }

        public string? RecordedBy { get; set; }

        public bool? IsFollowupRequired { get; set; }

        public int? FollowupAfterDays { get; set; }

        public DateTime? FollowupDate { get; set; }

        public string? Disease { get; set; }

        /// <summary>
        /// Symptoms and SymptomsMaster are two separate lists, and nothing here ties one to the
        /// other.
        /// </summary>
        public List<string>? Symptoms { get; set; }

        public List<string>? SymptomsMaster { get; set; }

        public List<MedicineMetaDataBriefModel>? Medicines { get; set; }

        public List<FollowUpMetaDataBriefModel>? FollowUps { get; set; }
        /// <summary>
        /// These two strings lack the ? mark, but that mark changes only compiler warnings, not
        /// which values they accept.
        /// </summary>
        public string TreatmentDetail { get; set; }
        public string MedicationNotes { get; set; }
    }
}
