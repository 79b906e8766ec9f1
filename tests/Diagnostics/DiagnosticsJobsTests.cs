/*
 * Exercises the shared Logger and AlarmsLogger singletons. Each test publishes under a fresh
 * Guid-based source, and Rows keeps only that source's lines. This way, messages left in the
 * shared tables by other tests do not affect the assertions. The server-retrieval test temporarily
 * redirects the diagnostics proxy to a loopback SOAP server and restores the URL afterwards.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Burners.Alarms;
using Priority = Burners.Diagnostics.Priority;
using Burners.Diagnostics;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.Diagnostics
{
	public class DiagnosticsJobsTests
	{
		// Rows of one test's source, by message, in table order.
		private static List<string> Rows(Table messages, string source)
		{
			List<string> rows = new List<string>();
			foreach (DataLine line in messages)
			{
				// Equals is called on the string, so a line whose Source is null just fails the
				// match instead of throwing.
				if (source.Equals(line["Source"]))
					rows.Add((string)line["Message"]);
			}
			return rows;
		}

		[Fact]
		public void LoggerShowsNewestFirstSkipsDuplicatesAndTranslates()
		{
			string source = "Test." + Guid.NewGuid().ToString("N");
			Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, source, "first", "", true, false, 1, true);
			// Identical to the previous publish; the expected rows hold "first" only once.
			Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, source, "first", "", true, false, 1, true);
			// The i18n: prefix is translated on display; being newest, it comes first in the rows.
			Logger.Instance.Publish(Priority.High, DateTime.UtcNow, source, "i18n:AVD", "", true, false);

			Assert.Equal(new[] { "Abnormal vapor detected", "first" }, Rows(Logger.Instance.GetMessages(), source));
		}

		// As the diagnostics screen asks the server for older entries, each line's fields split on '$' (timestamp,
		// priority, source, message, inner data, display flag): a line without a display flag is skipped and the
		// batch's other lines show.
		[Fact]
		public void RetrievedServerLogsSkipALineWithoutADisplayFlagAndShowTheRest()
		{
			string source = "Test." + Guid.NewGuid().ToString("N");
			// The first line has only four fields and no display flag, so only the second one,
			// "shown", should appear.
			string lines = "<string>20260101T000000.000Z$Info$" + source + "$short</string><string>20260101T000000.000Z$Info$" + source + "$shown$inner$True</string>";
			LoopbackSoapServer web = new LoopbackSoapServer((method, body) => method == "GetLogBefore" ? "<GetLogBeforeResult>" + lines + "</GetLogBeforeResult>" : "");
			// The old URL is kept so the finally block can restore the singleton's proxy for other
			// tests.
			var proxy = (Burners.Diagnostics.DiagnosticsService.Diagnostics)typeof(Logger).GetField("_webService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Logger.Instance);
			string oldUrl = proxy.Url;
			try
			{
				proxy.Url = web.Url + "Diagnostics.asmx";
				Logger.Instance.RetrieveUntil(DateTime.UtcNow);
				// RetrieveUntil completes asynchronously, so the loop polls up to 200 × 50 ms = 10
				// s for a row to arrive.
				for (int t = 0; t < 200 && Rows(Logger.Instance.GetMessages(), source).Count == 0; t++)
					Thread.Sleep(50);
				Assert.Equal(new[] { "shown" }, Rows(Logger.Instance.GetMessages(), source));
			}
			finally
			{
				proxy.Url = oldUrl;
				web.Dispose();
			}
		}

		[Fact]
		public void AlarmPublishRaisesItsPriorityAndShowsTranslated()
		{
			string source = "Test." + Guid.NewGuid().ToString("N");
			// Starts at Information so that reading High afterwards proves the event fired.
			Burners.Alarms.Priority raised = Burners.Alarms.Priority.Information;
			AlarmsReceivedEventHandler handler = (s, e) => raised = e.MessagePriority;
			AlarmsLogger.Instance.MessageReceived += handler;
			AlarmsLogger.Instance.Publish(Burners.Alarms.Priority.High, DateTime.UtcNow, source, "i18n:AVD", "", false);
			// Detached at once so later publishes in other tests don't write to this local.
			AlarmsLogger.Instance.MessageReceived -= handler;

			Assert.Equal(Burners.Alarms.Priority.High, raised);
			Assert.Equal(new[] { "Abnormal vapor detected" }, Rows(AlarmsLogger.Instance.GetMessages(), source));
		}
	}
}
