using System;
using System.Collections.Generic;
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
				if (source.Equals(line["Source"]))
					rows.Add((string)line["Message"]);
			}
			return rows;
		}

		[Fact]
		public void LoggerShowsNewestFirstSkipsDuplicatesAndTranslates()
		{
			// A fresh source per run keeps rows from other tests out of Rows, since
			// Logger.Instance is shared by the whole process.
			string source = "Test." + Guid.NewGuid().ToString("N");
			Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, source, "first", "", true, false, 1, true);
			// The same message published again under the same source must not add a second row:
			// only one "first" is expected.
			Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, source, "first", "", true, false, 1, true);
			Logger.Instance.Publish(Priority.High, DateTime.UtcNow, source, "i18n:AVD", "", true, false);

			// Newest first: the translated message, published last, comes before "first". The
			// i18n: key is never shown as the raw text.
			Assert.Equal(new[] { "Abnormal vapor detected", "first" }, Rows(Logger.Instance.GetMessages(), source));
		}

		[Fact]
		public void AlarmPublishRaisesItsPriorityAndShowsTranslated()
		{
			string source = "Test." + Guid.NewGuid().ToString("N");
			// Starting at Information means the assertion can only pass if the event really
			// carried High.
			Burners.Alarms.Priority raised = Burners.Alarms.Priority.Information;
			AlarmsReceivedEventHandler handler = (s, e) => raised = e.MessagePriority;
			AlarmsLogger.Instance.MessageReceived += handler;
			AlarmsLogger.Instance.Publish(Burners.Alarms.Priority.High, DateTime.UtcNow, source, "i18n:AVD", "", false);
			// The handler comes off the shared logger at once, so later publishes in other tests
			// do not write to this local.
			AlarmsLogger.Instance.MessageReceived -= handler;

			Assert.Equal(Burners.Alarms.Priority.High, raised);
			Assert.Equal(new[] { "Abnormal vapor detected" }, Rows(AlarmsLogger.Instance.GetMessages(), source));
		}
	}
}
