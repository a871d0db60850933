/*
 * Holds an event name and optional string properties, and sends them to App Center Analytics
 * through AnalyticsMetrics.TrackEvent when the object is disposed, so a using block reports the
 * event as it ends. The properties have only setters; AnalyticsMetrics reads the internal fields
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.AppCenter.Analytics;

namespace AppCenter.Analytics.Metrics
{
    public class AnalyticsEvent : IDisposable
    {
        internal string _name;

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _name = value;
        }

        internal IDictionary<string, string> _properties;

        public IDictionary<string, string> Properties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _properties = value;
        }

        /// <summary>
        /// Internal, so code outside this assembly cannot construct a plain AnalyticsEvent;
        /// properties default to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AnalyticsEvent(
            string name,
            IDictionary<string, string> properties = null)
        {
            _name = name;
            _properties = properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Sends on every call whatever the value of disposing, so calling Dispose twice tracks
            // the event twice.
            AnalyticsMetrics.TrackEvent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
