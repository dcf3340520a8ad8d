/*
 * An empty request model class; it declares no properties, so carries no data.
 */
namespace Quarebex.APIs.Common.Requests
{
    public class ViewUpcomingActivitiesModel
    {
    }
}
