// Stand-in for the App Center SDK, which no package registry here serves: it holds only what
// src/ calls, and prints each tracked event as one line to standard output instead of sending it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Microsoft.AppCenter
{
    public interface IAppCenterService
    {
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrackEvent(
            string name,
            IDictionary<string, string> properties = null)
        {
            Console.WriteLine(name + string.Concat((properties ?? new Dictionary<string, string>()).Select(property => $" {property.Key}={property.Value}")));
        }
    }
}
