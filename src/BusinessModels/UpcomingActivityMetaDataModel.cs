/*
 * Names one upcoming activity, with an optional master name and an optional date that stays null
 * when unset.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class UpcomingActivityMetaDataModel
    {
        public string UpcomingActivity { get; set; }

        public string? UpcomingActivityMaster { get; set; }

        public DateTime? UpcomingActivityDate { get; set; }
    }

}
