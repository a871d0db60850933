/*
 * Adds caller-set start and end times to an event; disposing it reports through
 * AnalyticsMetrics.TrackTimedEvent, which turns the two times into a Duration property.
 */
using System;
using System.Runtime.CompilerServices;

namespace AppCenter.Analytics.Metrics
{
    public class AnalyticsTimedEvent : AnalyticsEvent
    {
        internal DateTime? _startTime;

        public DateTime? StartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _startTime = value;
        }

        internal DateTime? _endTime;

        public DateTime? EndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _endTime = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsTimedEvent(
            string name)
            : base(name)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Replaces the base reporting, so each Dispose sends the event once, by the timed path
            // only.
            AnalyticsMetrics.TrackTimedEvent(this);
        }
    }
}
