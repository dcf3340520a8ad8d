/*
 * Returns the text stored for a message code in a language.
 */
namespace Quarebex.APIs.Common.Interfaces
{
    public interface IMessageManager
    {
        Task<string> GetMessage(string languageCode, string messageCode);
    }
}
