/*
 * Calls another service over HTTP. ServiceConnectorTests shows each overload forwarding the
 * current request's correlation, access-token and requesting-app headers, and sending a bearer
 * token whenever one is passed.
 */
namespace Quarebex.APIs.Common.Interfaces
{
    public interface IServiceConnector
    {
        Task<object> GetAsync(List<KeyValuePair<string, string>> bodyProperties, string uri);
        Task<object> GetAsync(string data, string token, string uri);
        Task<object> GetAsyncForSubmitData(string token, string url);
        Task<object> PostAsync(List<KeyValuePair<string, string>> bodyProperties, string uri);
        Task<object> PostAsync(MultipartFormDataContent content, string token, string url);
        Task<object> PostAsync(string data, string token, string url);
        Task<object> PostAsync(string data, string url);
        Task<object> PostAsyncForSubmitData(string data, string token, string url);
    }
}
