/*
 * A message plus a dynamic data payload whose members bind at runtime.
 */
namespace Quarebex.APIs.Common.BusinessModels
{
    public class CommonResponseModel
	{
        public string message { get; set; }
        public dynamic data { get; set; }
    }
}
