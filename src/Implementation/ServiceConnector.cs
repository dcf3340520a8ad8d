/*
 * Makes outbound HTTP calls to other services and returns the response body text on success. Every
 * method builds its own HttpClient and calls SetRequestHeader to copy correlation, access-token
 * and requesting-app headers from the incoming request. It then sends, disposes the client and
 * reads the body. Failures return an empty string, except in the two SubmitData methods. Those
 * return a ResponseModel with status FAILURE and a message taken from the error body. The declared
 * return type is object, so callers must check whether they got a string or a ResponseModel.
 */
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Enums;
using Quarebex.APIs.Common.Interfaces;
using System.Net.Http.Headers;
using System.Text;

namespace Quarebex.APIs.Common.Implementation
{
    public class ServiceConnector : IServiceConnector
    {
        private readonly IHttpContextAccessor _httpContextAccessor;

        public ServiceConnector(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        public async Task<object> GetAsync(List<KeyValuePair<string, string>> bodyProperties, string uri)
        {
            // BaseAddress is set, but the full uri is also passed to GetAsync, so the request goes
            // to uri as given.
            var client = new HttpClient
            {
                BaseAddress = new Uri(uri)
            };

            SetRequestHeader(client);

            HttpResponseMessage response = await client.GetAsync(uri);

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Despite its name, this sends data as a JSON POST with a bearer token and returns the
        /// body text, or an empty string on failure.
        /// </summary>
        public async Task<object> GetAsync(string data, string token, string uri)
        {
            var client = new HttpClient();

            SetRequestHeader(client);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            var content = new StringContent(data, Encoding.UTF8, "application/json");

            var response = client.PostAsync(uri, content).Result;

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a GET with a bearer token; on failure it tries to lift an error message out of the
        /// body instead of returning an empty string.
        /// </summary>
        public async Task<object> GetAsyncForSubmitData(string token, string url)
        {
            var client = new HttpClient();

            SetRequestHeader(client);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            var response = client.GetAsync(url).Result;

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                var responseContent = "";
                try
                {
                    responseContent = await response.Content.ReadAsStringAsync();
                    string message = "message";
                    // For example, the body {"message":"Farm not found"} is split at the first
                    // "message", and the second piece ":"Farm not found"} splits on quotes into
                    // "", ":", "Farm not found", "}", so index 2 is the message.
                    var spltOne = responseContent.Split(message)[1];
                    var splt = spltOne.Split('"');
                    var retError = new ResponseModel
                    {
                        Status = ResponseStatus.FAILURE,
                        Data = new { message = splt[2] }
                    };
                    return retError;
                }
                catch (Exception)
                {
                    var retError = new ResponseModel
                    {
                        Status = ResponseStatus.FAILURE,
                        Data = new { message = "UPSTREAM RETURNED : " + responseContent }
                    };
                    return retError;
                }
            }
        }

        public async Task<object> PostAsync(List<KeyValuePair<string, string>> bodyProperties, string uri)
        {
            var client = new HttpClient
            {
                BaseAddress = new Uri(uri)
            };

            SetRequestHeader(client);

            // The pairs are form-url-encoded and posted to the empty relative path, which resolves
            // to BaseAddress, so the request goes to uri itself.
            var encoded = new FormUrlEncodedContent(bodyProperties.ToArray());

            HttpResponseMessage response = await client.PostAsync("", encoded);

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return string.Empty;
            }
        }

        public async Task<object> PostAsync(MultipartFormDataContent content, string token, string url)
        {
            var client = new HttpClient();

            SetRequestHeader(client);

            // The bearer header is added only for a non-blank token, whereas the other token
            // methods always set it.
            if (!string.IsNullOrWhiteSpace(token))
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            HttpResponseMessage response = await client.PostAsync(url, content);

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same JSON POST with a bearer token as the GetAsync overload that takes data and token,
        /// sent to url.
        /// </summary>
        public async Task<object> PostAsync(string data, string token, string url)
        {
            var client = new HttpClient();

            SetRequestHeader(client);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            var content = new StringContent(data, Encoding.UTF8, "application/json");

            var response = client.PostAsync(url, content).Result;

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The 45-minute timeout replaces HttpClient's default of 100 seconds.
        /// </summary>
        public async Task<object> PostAsync(string data, string url)
        {
            var client = new HttpClient
            {
                Timeout = TimeSpan.FromMinutes(45)
            };

            SetRequestHeader(client);

            var content = new StringContent(data, Encoding.UTF8, "application/json");

            var response = client.PostAsync(url, content).Result;

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Combines the JSON POST and 45-minute timeout of PostAsync(data, url) with the bearer
        /// token and error-message extraction of GetAsyncForSubmitData.
        /// </summary>
        public async Task<object> PostAsyncForSubmitData(string data, string token, string url)
        {
            var client = new HttpClient
            {
                Timeout = TimeSpan.FromMinutes(45)
            };

            SetRequestHeader(client);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            var content = new StringContent(data, Encoding.UTF8, "application/json");

            var response = client.PostAsync(url, content).Result;

            client.Dispose();

            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                var responseContent = "";
                try
                {
                    responseContent = await response.Content.ReadAsStringAsync();
                    string message = "message";
                    // Same extraction as in GetAsyncForSubmitData: the text after the first
                    // "message", then the third quote-separated piece.
                    var spltOne = responseContent.Split(message)[1];
                    var splt = spltOne.Split('"');
                    var retError = new ResponseModel
                    {
                        Status = ResponseStatus.FAILURE,
                        Data = new { message = splt[2] }
                    };
                    return retError;
                }
                catch (Exception)
                {
                    var retError = new ResponseModel
                    {
                        Status = ResponseStatus.FAILURE,
                        Data = new { message = "UPSTREAM RETURNED : " + responseContent }
                    };
                    return retError;
                }
            }
        }

        /// <summary>
        /// Copies only the first value of each header, and only when it is non-empty; with no
        /// current HTTP request nothing is added.
        /// </summary>
        private void SetRequestHeader(HttpClient client)
        {
            if (_httpContextAccessor?.HttpContext?.Request is HttpRequest currentRequest)
            {
                var correlationId = currentRequest.Headers["X-Correlation-ID"].FirstOrDefault();
                if (!string.IsNullOrEmpty(correlationId))
                {
                    // Adding to DefaultRequestHeaders does not pile up values across calls,
                    // because every method passes in a freshly built client.
                    client.DefaultRequestHeaders.Add("X-Correlation-ID", correlationId);
                }

                var accessToken = currentRequest.Headers["X-Access-Token"].FirstOrDefault();
                if (!string.IsNullOrEmpty(accessToken))
                {
                    client.DefaultRequestHeaders.Add("X-Access-Token", accessToken);
                }

                var requestingApp = currentRequest.Headers["X-Requesting-App"].FirstOrDefault();
                if (!string.IsNullOrEmpty(requestingApp))
                {
                    client.DefaultRequestHeaders.Add("X-Requesting-App", requestingApp);
                }
            }
        }
    }
}
