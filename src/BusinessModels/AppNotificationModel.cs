using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    /// <summary>
    /// Push notification payload; FcmToken selects the receiving device.
    /// </summary>
    public class AppNotificationModel
    {
        public string App { get; set; }
        public string FcmToken { get; set; }
        //  notification Title in English
        public string Title { get; set; }
        //  notification Title in locally translated Language
        public string Title_Master { get; set; }
        //  notification Body in English
        public string Body { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Extra key-value pairs sent along with the notification.
        /// </summary>
        public Dictionary<string, string> Data { get; set; }
    }
}
