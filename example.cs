/*
 * Sends two timed events: Download directly through TrackTimedEvent with a 90-second span, and
 * Upload when its using block disposes it.
 */
#:project src
using AppCenter.Analytics.Metrics;

var start = DateTime.Now;
AnalyticsMetrics.TrackTimedEvent(new AnalyticsTimedEvent("Download") { Properties = new Dictionary<string, string> { { "File", "report.pdf" } }, StartTime = start, EndTime = start.AddSeconds(90) });
using (new AnalyticsTimedEvent("Upload") { Properties = new Dictionary<string, string> { { "File", "photo.jpg" } }, StartTime = start, EndTime = start.AddSeconds(5) })
{
}
