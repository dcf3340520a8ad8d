/*
 * Bundles an uploaded form file with a target folder, a user id and a flag saying whether the file
 * keeps its own name.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class FileModel
    {
        public IFormFile File { get; set; }
        public string Folder { get; set; }
        public string UserId { get; set; }
        public bool RetainFileName { get; set; }
    }

}
