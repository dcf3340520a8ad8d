/*
 * Flattened profile of one cattle gathered into a single object: identity and status, birth and
 * parentage, breeding and insemination details, last and upcoming activities, vaccinations,
 * dewormings and treatments, milk, weight and Bcs figures, lactations, diet, proof images, lab
 * results and nutrition. Almost every scalar is nullable, so a missing value reads as null rather
 * than as zero or a default date, and a consumer has to check HasValue before doing arithmetic.
 * Several values appear twice, as a latest single field and as a list, such as UpcomingActivity
 * next to UpcomingActivities.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleMetaDataBriefModel
	{
		/*Common details from cattle collection table*/
		public string CattleId { get; set; }
		/// <summary>
		/// Non-nullable, so a record that never sets it reads as inactive.
		/// </summary>
		public bool IsActive { get; set; }
		public string CreatedBy { get; set; }
		public DateTime? CreatedDate { get; set; }
		public string FarmId { get; set; }
		public string Category { get; set; }
		public DateTime? CategoryUpdatedDate { get; set; }
		/// <summary>
		/// This nested picture block repeats CattleId, TagNumber, breed and type, so these values
		/// exist both here and inside CattleProfilePics and can diverge if only one of them is
		/// updated.
		/// </summary>
		public CattleProfilePicsBriefMetaDataModel CattleProfilePics { get; set; }
		public string LastActivity { get; set; }
		public DateTime? LastActivityDate { get; set; }
		public List<string> CurrentDiseases { get; set; }
		public string LastActiveDisease { get; set; }
		public DateTime? LastActiveDiseaseDate { get; set; }
        public string LastBreedingActivity { get; set; }
        public DateTime? LastBreedingActivityDate { get; set; }
		public string Dam { get; set; }
		public string Sire { get; set; }
		public string Gender { get; set; }
		public string GenderMaster { get; set; }
		/// <summary>
		/// Birth year and month are long? here but int? in CattleDetailModel, so mapping between
		/// the two needs an explicit narrowing cast.
		/// </summary>
		public long? YearOfBirth { get; set; }
		public long? MonthOfBirth { get; set; }
		public string CattleType { get; set; }
		public string CattleTypeMaster { get; set; }
		public string Breed { get; set; }
		public string BreedMaster { get; set; }
        public string CurrentStatus { get; set; }
        public string CurrentStatusMaster { get; set; }
        /// <summary>
        /// Nullable count, so null and 0 are distinct states to a consumer.
        /// </summary>
        public int? RepeatCount { get; set; }
		public string BullId { get; set; }
		public string SemenBrand { get; set; }
		public string SemenBrandMaster { get; set; }
		public int? StrawsCount { get; set; }
        public string UpcomingActivity { get; set; }
		public string UpcomingActivityMaster { get; set; }
		public DateTime? UpcomingActivityDate { get; set; }
		/// <summary>
		/// The list sits next to the single UpcomingActivity, UpcomingActivityMaster and
		/// UpcomingActivityDate fields, and nothing in this type keeps them in step.
		/// </summary>
		public List<UpcomingActivityMetaDataModel> UpcomingActivities { get; set; }
		public string UpcomingVaccination { get; set; }
		public string UpcomingVaccinationId { get; set; }
		public DateTime? UpcomingVaccinationDate { get; set; }
		public List<UpcomingVaccinationMetaDataBriefModel> UpcomingVaccinations { get; set; }
		public DateTime? UpcomingDewormingDate { get; set; }
		public DateTime? UpcomingFollowupDate { get; set; }
        public string NutritionPlan { get; set; }
        public double? NutritionCost { get; set; }
        public double? CurrentWeight { get; set; }
        public DateTime? CurrentWeightRecordedDate { get; set; }
        public double? CurrentBcs { get; set; }
        public DateTime? CurrentBcsRecordedDate { get; set; }
        public int? DaysInMilking { get; set; }
        public int? DaysMilkRecorded { get; set; }
        public double? MilkingAverage { get; set; }
        public double? TotalMilkRecorded { get; set; }
        public string TagNumber { get; set; }
        public string ProfilePicPath { get; set; }
        public List<string> CooperativeTagNumbers { get; set; }
        public int? CurrentLactation { get; set; }
		public string LactationStage { get; set; }
		public int? PregnantMonths { get; set; }
		public DateTime? LactationStartDate { get; set; }
		public DateTime? LactationEndDate { get; set; }
		/// <summary>
		/// The element type is int?, so the list may hold null entries as well as being null
		/// itself.
		/// </summary>
		public List<int?> Lactations { get; set; }
		public List<LactationMetaDataModel> LactationDetails { get; set; }
		public List<string> InBreedingBullIds { get; set; }
		public DateTime? FirstActivityDate { get; set; }
		public string FirstActivity { get; set; }
		public DateTime? LastHeatDateTime { get; set; }
		public DateTime? LastInseminationDateTime { get; set; }
		public DateTime? LastPdDateTime { get; set; }
		public DateTime? LastDryPeriodDateTime { get; set; }
		public DateTime? LastCalvingDateTime { get; set; }
		public DateTime? LastFollowupDateTime { get; set; }
		public DateTime? LastTreatmentDateTime { get; set; }
		/// <summary>
		/// Plain bool that defaults to false, unlike LastDryPeriodDateTime, which can stay null.
		/// </summary>
		public bool IsDry { get; set; }
		/// <summary>
		/// These four diet fields have the same names and types as in CattleMetaDataModel.
		/// </summary>
		public string DietId { get; set; }
		public DateTime? ActiveDate { get; set; }
		public DateTime? InActiveDate { get; set; }
		public bool IsActiveDiet { get; set; }
        public List<VaccinationMetaDataBriefModel> Vaccinations { get; set; }
        public List<DewormingMetaDataBriefModel> Dewormings { get; set; }
		public List<TreatmentMetaDataBriefModel> Treatments { get; set; }

		/*ActivityProof Images*/
		public List<ActivityImageProofModel> ActivityImageProofPathForTreatment { get; set; }
		/// <summary>
		/// Like the treatment list above, these keep proof images apart by activity kind.
		/// </summary>
		public List<ActivityImageProofModel> ActivityImageProofPathForFollowUp { get; set; }
		public List<ActivityImageProofModel> ActivityImageProofPathForVaccination { get; set; }
		public List<ActivityImageProofModel> ActivityImageProofPathForDeworming { get; set; }

		/*Milking Details*/
		public ViewCattleMilkingDetailInfoModel CattleMilkingData { get; set; }
		/// <summary>
		/// BcsDetails holds dated BcsMetaDataModel readings beside the CurrentBcs snapshot above.
		/// </summary>
		public List<BcsMetaDataModel> BcsDetails { get; set; }
		public List<WeightMetaDataModel> WeightDetails { get; set; }

		/*Cattle Breeding Data*/
		public ViewBreedingActivityBriefInfoModel CattleBreedingData { get; set; }
		
		//	Lab Results
		public List<ViewLabResultModel> ViewLabResults { get; set; }
		
		//	Nutrition
		public List<NutritionMetaData> Nutrition { get; set; }
	}
}
