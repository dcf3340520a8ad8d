/*
 * A shed with its name and groups, held both as group ids and as GroupModel entries in separate
 * lists that nothing here keeps aligned.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class ShedGroupModel
    {
        public string ShedId { get; set; }
        public string ShedName { get; set; }
        public List<string> GroupIds { get; set; }
        public List<GroupModel> Groups { get; set; }
    }

    public class GroupModel
    {
        public string GroupId { get; set; }
        public string GroupName { get; set; }
    }
}
