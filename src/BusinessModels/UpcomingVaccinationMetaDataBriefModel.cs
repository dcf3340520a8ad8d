/*
 * One upcoming vaccination: an optional name, its id and a non-nullable date.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class UpcomingVaccinationMetaDataBriefModel
    {
        public string? UpcomingVaccination { get; set; }
        public string UpcomingVaccinationId { get; set; }
        public DateTime UpcomingVaccinationDate { get; set; }
    }
}
