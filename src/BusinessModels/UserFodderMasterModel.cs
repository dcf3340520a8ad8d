/*
 * Identifies a farm, a user and an app name, all as plain strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class UserFodderMasterModel
    {
        public string FarmId { get; set; }
        public string UserId { get; set; }
        public string AppName { get; set; }
    }
}
