/*
 * Describes one call by its Api, ContentType and untyped Data object, stamped with
 * ActivityTimestamp and carrying an OfflineActivities string.
 */
using MongoDB.Bson;
using System;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class BulkUpdateStructureModel
    {
        public string OfflineActivities { get; set; }
        public DateTime ActivityTimestamp { get; set; }
        public string Api { get; set; }
        public string ContentType { get; set; }
        public object Data { get; set; }
    }
}
