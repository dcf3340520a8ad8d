/*
 * Wraps a list of cattle id strings in a lowercase cattleIds property.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CattleIdListModel
	{
		public List<string> cattleIds { get; set; }
	}
}
