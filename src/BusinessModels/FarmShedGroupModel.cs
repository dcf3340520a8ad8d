/*
 * Identifies a shed and a group within a farm, carrying both the farm id and a separate
 * QuarebexFarmId as strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmShedGroupModel
    {
        public string FarmId { get; set; }
        public string ShedId { get; set; }
        public string GroupId { get; set; }
        public string QuarebexFarmId { get; set; }
    }

}
