/*
 * One follow-up record with its visit, cost, cure and next-follow-up details, plus the medicines
 * given. Every member is nullable, so a missing value reads null rather than a default such as 0
 * or false.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class FollowUpMetaDataBriefModel
    {
        public string? FollowUpId { get; set; }

        public string? MedicationProofFile { get; set; }

        public string? TreatmentFollowUpBy { get; set; }

        public string? TreatmentFollowUpByName { get; set; }

        public double? Cost { get; set; }

        public string? RecordedBy { get; set; }

        public string? FollowupAnalysis { get; set; }

        public bool? IsCured { get; set; }

        public bool? IsAntibioticGiven { get; set; }

        /// <summary>
        /// The day count and the date are kept side by side. Nothing here derives one from the
        /// other, so callers must keep them consistent.
        /// </summary>
        public int? FollowupAfterDays { get; set; }

        public DateTime? DateOfVisit { get; set; }

        public DateTime? FollowupDate { get; set; }

        public bool? NextFollowupRequired { get; set; }

        public string? Remarks { get; set; }

        public string? MedicationNotes { get; set; }

        public List<MedicineMetaDataBriefModel>? Medicines { get; set; }
    }

}
