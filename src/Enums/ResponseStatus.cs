/*
 * FAILURE is the only member and has value zero, so a default ResponseStatus is FAILURE.
 */
namespace Quarebex.APIs.Common.Enums
{
    public enum ResponseStatus
    {
        FAILURE
    }
}
