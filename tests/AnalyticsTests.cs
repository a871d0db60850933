/*
 * Checks what reaches Analytics.TrackEvent by redirecting standard output, where each event prints
 * as one line of its name and key=value pairs; xUnit constructs the class anew for each test, so
 * each test reads only its own output.
 */
using System.Runtime.CompilerServices;
using Xunit;

namespace AppCenter.Analytics.Metrics.Tests
{
    public class AnalyticsTests
    {
        private readonly StringWriter _output = new StringWriter();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalyticsTests()
        {
            Console.SetOut(_output);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] Printed()
        {
            // Dropping empty entries discards the trailing newline that WriteLine leaves, giving
            // one element per event.
            return _output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackTimedEventSendsACopyOfThePropertiesWithTheDuration()
        {
            var properties = new Dictionary<string, string> { { "File", "a.txt" } };
            var start = new DateTime(2026, 1, 1, 10, 0, 0);
            AnalyticsMetrics.TrackTimedEvent(new AnalyticsTimedEvent("Upload") { Properties = properties, StartTime = start, EndTime = start.AddSeconds(90) });
            // 90 seconds formats as the TimeSpan 00:01:30, printed after the caller's properties.
            Assert.Equal(new[] { "Upload File=a.txt Duration=00:01:30" }, Printed());
            // The caller's dictionary still holds one entry, so Duration went onto a copy.
            Assert.Single(properties);
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposingATimedEventSendsItOnceWithoutADurationWhenATimeIsMissing()
        {
            using (new AnalyticsTimedEvent("Login") { StartTime = DateTime.Now })
            {
            }
            // With EndTime unset, only the name prints, and just once.
            Assert.Equal(new[] { "Login" }, Printed());
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PlainEventsAreSentByDisposalAndByTrackEvent()
        {
            using (new AnalyticsEvent("Open", new Dictionary<string, string> { { "Page", "home" } }))
            {
            }
            AnalyticsMetrics.TrackEvent("Click", "Button", "ok");
            Assert.Equal(new[] { "Open Page=home", "Click Button=ok" }, Printed());
        }
    }
}
