using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Burners.Tests
{
	// A loopback listener that stands for the web server while a test runs: reply gives, for a SOAP method and the
	// request's body, the XML inside the method's response. Url ends with '/'; a proxy's address is Url + "Name.asmx".
	internal sealed class LoopbackSoapServer : IDisposable
	{
		private readonly HttpListener _web = new HttpListener();

		public string Url { get; private set; }

		public LoopbackSoapServer(Func<string, string, string> reply)
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			_web.Prefixes.Add(Url);
			_web.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						HttpListenerContext c = _web.GetContext();
						string action = c.Request.Headers["SOAPAction"].Trim('"');
						string method = action.Substring(action.LastIndexOf('/') + 1);
						string body = new StreamReader(c.Request.InputStream).ReadToEnd();
						byte[] answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
							+ method + "Response xmlns=\"http://www.synolio.com/Burners\">" + reply(method, body) + "</" + method + "Response></soap:Body></soap:Envelope>");
						c.Response.ContentType = "text/xml; charset=utf-8";
						c.Response.OutputStream.Write(answer, 0, answer.Length);
						c.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			_web.Close();
		}
	}
}
