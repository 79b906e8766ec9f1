using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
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
			Logger.Instance.Publish(Priority.Info, DateTime.UtcNow, source, "first", "", true, false, 1, true);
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
			string lines = "<string>20260101T000000.000Z$Info$" + source + "$short</string><string>20260101T000000.000Z$Info$" + source + "$shown$inner$True</string>";
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			HttpListener web = new HttpListener();
			web.Prefixes.Add(url);
			web.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						HttpListenerContext c = web.GetContext();
						string action = c.Request.Headers["SOAPAction"].Trim('"');
						string method = action.Substring(action.LastIndexOf('/') + 1);
						byte[] reply = System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + method
							+ "Response xmlns=\"http://www.synolio.com/Burners\">" + (method == "GetLogBefore" ? "<GetLogBeforeResult>" + lines + "</GetLogBeforeResult>" : "") + "</" + method + "Response></soap:Body></soap:Envelope>");
						c.Response.ContentType = "text/xml; charset=utf-8";
						c.Response.OutputStream.Write(reply, 0, reply.Length);
						c.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
			var proxy = (Burners.Diagnostics.DiagnosticsService.Diagnostics)typeof(Logger).GetField("_webService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Logger.Instance);
			string oldUrl = proxy.Url;
			try
			{
				proxy.Url = url + "Diagnostics.asmx";
				Logger.Instance.RetrieveUntil(DateTime.UtcNow);
				for (int t = 0; t < 200 && Rows(Logger.Instance.GetMessages(), source).Count == 0; t++)
					Thread.Sleep(50);
				Assert.Equal(new[] { "shown" }, Rows(Logger.Instance.GetMessages(), source));
			}
			finally
			{
				proxy.Url = oldUrl;
				web.Close();
			}
		}

		[Fact]
		public void AlarmPublishRaisesItsPriorityAndShowsTranslated()
		{
			string source = "Test." + Guid.NewGuid().ToString("N");
			Burners.Alarms.Priority raised = Burners.Alarms.Priority.Information;
			AlarmsReceivedEventHandler handler = (s, e) => raised = e.MessagePriority;
			AlarmsLogger.Instance.MessageReceived += handler;
			AlarmsLogger.Instance.Publish(Burners.Alarms.Priority.High, DateTime.UtcNow, source, "i18n:AVD", "", false);
			AlarmsLogger.Instance.MessageReceived -= handler;

			Assert.Equal(Burners.Alarms.Priority.High, raised);
			Assert.Equal(new[] { "Abnormal vapor detected" }, Rows(AlarmsLogger.Instance.GetMessages(), source));
		}
	}
}
