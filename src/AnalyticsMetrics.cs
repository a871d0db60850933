/*
 * Forwards events to App Center's static Analytics.TrackEvent in three shapes: a disposed
 * AnalyticsEvent, a single name with one key/value pair, and a timed event whose elapsed time
 * becomes an extra property.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;

namespace AppCenter.Analytics.Metrics
{
    public class AnalyticsMetrics : IAppCenterService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackEvent(
            AnalyticsEvent analyticsEvent)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(analyticsEvent._name, analyticsEvent._properties);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackEvent(
            string name,
            string propertyKey,
            string propertyValue)
        {
            // Builds a one-entry dictionary; a null propertyKey makes the dictionary initializer
            // throw ArgumentNullException.
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name, new Dictionary<string, string> { { propertyKey, propertyValue } });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrackTimedEvent(
            AnalyticsTimedEvent analyticsTimedEvent)
        {
            // Copies the caller's properties, or starts empty when they are null, so adding
            // Duration never alters the event's own dictionary.
            var properties = new Dictionary<string, string>(analyticsTimedEvent._properties ?? new Dictionary<string, string>());
            // Lifted DateTime? subtraction is null if either time is unset, and then Duration is
            // left out; start 10:00:00 and end 10:00:02.5 give 00:00:02.5000000.
            var duration = analyticsTimedEvent._endTime - analyticsTimedEvent._startTime;
            if (duration.HasValue)
            {
                // Overwrites any Duration value the caller supplied.
                properties["Duration"] = duration.Value.ToString();
            }
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(analyticsTimedEvent._name, properties);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsMetrics()
        {
        }
    }
}
