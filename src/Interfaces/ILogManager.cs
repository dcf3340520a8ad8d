/*
 * Writes log entries: Log records a user's action with a success flag; LogTest records one without
 * a user.
 */
namespace Quarebex.APIs.Common.Interfaces
{
    public interface ILogManager
    {
        Task Log(string module, string method, string userId, object message, bool SuccessFlag, object payload = null, string responseStatus = null);
        Task LogTest(string module, string method, object message, object payload = null);
    }
}
