using System.Runtime.CompilerServices;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;

namespace AppCenter.Analytics.Metrics
{
    /// <summary>
    /// Service type registered with App Center; its tracking entry points are static, so no
    /// instance is needed to send events.
    /// </summary>
    public class AnalyticsMetrics : IAppCenterService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackEvent(
            AnalyticsEvent analyticsEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackEvent(
            string name,
            string propertyKey,
            string propertyValue)
        {
        }

        /// <summary>
        /// The only public way to send events from outside this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrackTimedEvent(
            AnalyticsTimedEvent analyticsTimedEvent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsMetrics()
        {
        }
    }
}
