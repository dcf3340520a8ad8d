/*
 * An internal attribute with no members and no arguments, so applying it adds only its presence.
 */
using System.ComponentModel.DataAnnotations;

namespace Quarebex.APIs.Common.BusinessModels
{

    class RequiredIfAttribute : Attribute
    {
        public RequiredIfAttribute()
        {

        }
    }
}
