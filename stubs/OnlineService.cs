/*
 * Stand-in for the licence server and the online service (servers that are not had here): a small
 * HTTP listener on this machine's loopback address, where the settings' ServiceAddress points. It
 * answers every request with 403 Forbidden and a JSON error, so it activates, reports and grants
 * nothing. It keeps the last request's method, address and body for whoever started it.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace FMRTE.Stubs
{
	internal sealed class OnlineService
	{
		private readonly HttpListener listener = new HttpListener();

		internal string LastMethod;
		internal string LastUrl;
		internal string LastBody;

		/// <summary>
		/// Listens at the address given (it must be a loopback address ending in a slash).
		/// </summary>
		internal OnlineService(string address)
		{
			listener.Prefixes.Add(address);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (System.ObjectDisposedException) { return; }
				LastMethod = context.Request.HttpMethod;
				LastUrl = context.Request.Url.PathAndQuery;
				using (StreamReader reader = new StreamReader(context.Request.InputStream))
					LastBody = reader.ReadToEnd();
				byte[] reply = Encoding.ASCII.GetBytes("{\"error\":\"refused\"}");
				context.Response.StatusCode = 403;
				context.Response.ContentType = "application/json";
				context.Response.OutputStream.Write(reply, 0, reply.Length);
				context.Response.Close();
			}
		}

		internal void Stop() => listener.Close();
	}
}
