/*
 * Profile pictures of one cattle grouped into front, body and side lists, together with identity,
 * breed and type fields and a last-updated time.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleProfilePicsBriefMetaDataModel
	{
		public string CattleId { get; set; }
		public string TagNumber { get; set; }
		public string Breed { get; set; }
		public string BreedMaster { get; set; }
		public string CattleType { get; set; }
		public string CattleTypeMaster { get; set; }
		public DateTime? LastUpdatedOn { get; set; }
		public List<CattleProfilePicsMetaDataModel> FrontCattleProfilePics { get; set; }
		public List<CattleProfilePicsMetaDataModel> BodyCattleProfilePics { get; set; }
		public List<CattleProfilePicsMetaDataModel> SideCattleProfilePics { get; set; }
	}

	/// <summary>
	/// One stored picture with its id, path, optional date and cattle age type.
	/// </summary>
	public class CattleProfilePicsMetaDataModel
    {
		public string PhotoId { get; set; }
		public string PicturePath { get; set; }
		public DateTime? Date { get; set; }
		public string CattleAgeType { get; set; }
	}
}
