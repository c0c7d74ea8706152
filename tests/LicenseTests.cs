/*
 * Checks the licence store with no licence file, and ApiClient against the local OnlineService.
 * The service records each request's method, path and body and refuses it with 403, which lets the
 * test read back how the client encodes its query string and its form body.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using App2;
using FMRTE.Stubs;
using Xunit;

namespace FMRTE.Tests
{
	public class LicenseTests
	{
		[Fact]
		public void MissingLicenceFileLeavesNoLicence()
		{
			// Load is expected to return false, keep an I/O exception in LastErrorException and
			// leave every getter null.
			LicenseManager3 store = LicenseManager3.GetInstance();
			Assert.False(store.Load());
			Assert.IsAssignableFrom<IOException>(store.LastErrorException);
			Assert.Null(store.GetLicenseBytes());
			Assert.Null(store.GetSignatureBytes());
			Assert.Null(store.GetLicenseText());
		}

		[Fact]
		public void OnlineServiceGetsQueryStringAndFormBodyAndRefuses()
		{
			// A free port of this run's own, so that runs sharing the machine do not collide.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			// The probe is stopped so that OnlineService can bind the port it found.
			probe.Stop();
			string address = AppPaths.Configuration.ServiceAddress;
			AppPaths.Configuration.ServiceAddress = "http://127.0.0.1:" + port + "/";
			OnlineService service = new OnlineService(AppPaths.Configuration.ServiceAddress);
			try
			{
				ApiClient client = new ApiClient("tok");
				// The refusal reaches the caller as a ConfigException. In the request the space in
				// "a b" is sent as %20, and the token is appended as access_token after the given
				// parameters.
				ConfigException refused = Assert.Throws<ConfigException>(() => client.Get("licence/check", new Dictionary<string, string> { { "key", "a b" }, { "n", "1" } }));
				Assert.Equal("WebException", refused.Type);
				Assert.Equal("GET", service.LastMethod);
				Assert.Equal("/licence/check?key=a%20b&n=1&access_token=tok", service.LastUrl);

				// POST keeps the path bare and sends the fields as a form body, with & escaped as
				// %26.
				Assert.Throws<ConfigException>(() => new ApiClient().Post("licence/activate", new Dictionary<string, string> { { "key", "x&y" } }));
				Assert.Equal("POST", service.LastMethod);
				Assert.Equal("/licence/activate", service.LastUrl);
				Assert.Equal("key=x%26y", service.LastBody);
			}
			finally
			{
				// Stopping the listener and restoring the address in finally means a failing check
				// leaves neither behind.
				service.Stop();
				AppPaths.Configuration.ServiceAddress = address;
			}
		}
	}
}
