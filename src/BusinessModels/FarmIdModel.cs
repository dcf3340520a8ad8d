/*
 * Carries a farm id together with a pincode, both as plain strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FarmIdModel
    {
        public string FarmId { get; set; }

        public string Pincode { get; set; }
    }

}
