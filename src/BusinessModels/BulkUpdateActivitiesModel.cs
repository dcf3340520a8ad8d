/*
 * Wraps a list of BulkUpdateStructureModel entries under OfflineActivities for a bulk update.
 */
using MongoDB.Bson;
using System.Collections.Generic;

namespace Quarebex.APIs.Common.BusinessModels
{
    public class BulkUpdateActivitiesModel
    {
        public List<BulkUpdateStructureModel> OfflineActivities { get; set; }
    }
}
