/*
 * Summary view of one cattle: its identity, birth date parts, type, gender and breed with their
 * Master counterparts, lactation stage, category, status and picture path.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleDetailModel
    {
        public string CattleId { get; set; }
        public string TagNumber { get; set; }
        /// <summary>
        /// Birth is kept as three separate nullable parts, so any of day, month or year may be
        /// unknown; IsActive below is non-nullable and defaults to false.
        /// </summary>
        public int? MonthOfBirth { get; set; }
        public int? YearOfBirth { get; set; }
        public int? DayOfBirth { get; set; }
        public bool IsActive { get; set; }
        public string CattleType { get; set; }
        public string CattleTypeMaster { get; set; }
        public string LactationStage { get; set; }
        public string Category { get; set; }
        public DateTime? CategoryUpdatedDate { get; set; }
        public string Gender { get; set; }
        public string GenderMaster { get; set; }
        public string Breed { get; set; }
        public string BreedMaster { get; set; }
        public string ProfilePicPath { get; set; }
        public string UpcomingActivity { get; set; }
        public string CurrentStatus { get; set; }
    }
}
