/*
 * Links an appointment to a diagnosis and an item, with a flag marking treatment and a module
 * name.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
   public class LinkAppointmentDiagnosisModel
    {
        public string AppointmentId { get; set; }
        public string DiagnosisId { get; set; }
        public string ItemId { get; set; }
        public bool IsTreatment { get; set; }
        public string ModuleName { get;set; }
    }
}
