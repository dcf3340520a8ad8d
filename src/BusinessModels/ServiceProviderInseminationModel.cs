/*
 * Inputs for recording an insemination: an optional proof file or its path, semen and bull
 * details, the date and the cattle id. Two further fields are kept out of database mapping.
 */
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.Helpers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class ServiceProviderInseminationModel
    {
        /// <summary>
        /// MaxFileSize receives 10 * 1024 * 1024 = 10,485,760, and AllowedExtensions lists four
        /// extensions.
        /// </summary>
        [MaxFileSize(10 * 1024 * 1024)]
        [AllowedExtensions(new string[] { ".jpg", ".jpeg", ".png", ".pdf" })]
        public IFormFile SemenStrawFile { get; set; }
        public string? SemenStrawFilePath { get; set; }
        /// <summary>
        /// Required rejects null, empty or whitespace-only strings here and on BullId and CattleId.
        /// </summary>
        [Required]
        public string SemenBrand { get; set; }
        [Required]
        public string BullId { get; set; }
        /// <summary>
        /// Required can't fail on a non-nullable DateTime, since it always holds a value. Only the
        /// second attribute checks the date.
        /// </summary>
        [Required]
        [DateMustNotBeGreaterThanToday]
        public DateTime InseminationDate { get; set; }
        public string? BreedCode { get; set; }
        public string? SemenStation { get; set; }
        public string? DayOfYear { get; set; }
        public string? DateOfProduction { get; set; }
        public string? EjaculationNumber { get; set; }

        public string GeoLocationOfService { get; set; }

        [Required]
        public string CattleId { get; set; }

        /// <summary>
        /// NotMapped makes Entity Framework leave this field and ActivityInfo out of the table
        /// mapping.
        /// </summary>
        [NotMapped]
        public bool IsOffline { get; set; }
        [NotMapped]
        public ActivityCommonInformation ActivityInfo { get; set; }
    }
}
