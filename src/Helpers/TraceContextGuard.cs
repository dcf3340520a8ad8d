/*
 * Turns on W3C trace ids for the whole process and registers one ActivityListener for every
 * ActivitySource. Its PropagationData sampling means activities are created and their ids
 * propagate, but they do not request full data. The lock and the static field mean that repeated
 * or concurrent calls to Ensure register the listener only once.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Diagnostics;

namespace Quarebex.APIs.Common.Helpers 
{
    public static class TraceContextGuard
    {
        private static ActivityListener _listener;
        private static readonly object _sync = new();

        public static void Ensure()
        {
            lock (_sync)
            {
                if (_listener is not null) return;

                // ForceDefaultIdFormat makes the W3C format apply even when the parent id uses a
                // different format.
                Activity.DefaultIdFormat = ActivityIdFormat.W3C;
                Activity.ForceDefaultIdFormat = true;

                _listener = new ActivityListener
                {
                    ShouldListenTo = _ => true,
                    Sample = (ref ActivityCreationOptions<ActivityContext> c) => ActivitySamplingResult.PropagationData,
                    SampleUsingParentId = (ref ActivityCreationOptions<string> c) => ActivitySamplingResult.PropagationData,
                };
                ActivitySource.AddActivityListener(_listener);
            }
        }
    }

}
