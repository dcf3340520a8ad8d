/*
 * Names a user and a role together with a module, a feature and an action, all as strings.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class UserAuthorizationModel
    {
        public string UserId { get; set; }
        public string Role { get; set; }

        public string Module { get; set; }

        public string Feature { get; set; }
        public string Action { get; set; }
    }
}
