/*
 * Links one farm and one user to a list of cattle ids, with device tokens and an app name. Both
 * lists stay null until assigned.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmCattleContractModel
    {
        public string FarmId { get; set; }

        public List<string> CattleIds { get; set; }

        public string UserId { get; set; }

        public List<string> FcmTokens { get; set; }

        public string AppName { get; set; }
    }

}
