/*
 * Validates an uploaded IFormFile by its file-name extension, and lets any value that is not a
 * file pass.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.Helpers
{
    public class AllowedExtensionsAttribute : ValidationAttribute
    {
        private readonly string[] _extensions;

        public AllowedExtensionsAttribute(string[] extensions)
        {
            _extensions = extensions;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var file = value as IFormFile;

            if (file != null)
            {
                var extension = Path.GetExtension(file.FileName);

                // Path.GetExtension keeps the leading dot and the result is lowercased, so list
                // entries must be lowercase with a dot. For example, "photo.JPG" yields ".jpg" and
                // matches the entry ".jpg", but an entry "JPG" never matches.
                if (!_extensions.Contains(extension.ToLower()))
                {
                    return new ValidationResult(GetErrorMessage());
                }
            }

            return ValidationResult.Success;
        }

        public string GetErrorMessage()
        {
            return "This file extension is not allowed!";
        }
    }
}
