/*
 * Checks that PlayGameServiceManager's YouTube subscription check logs "no response" when every
 * HTTP request goes to a loopback proxy port that nothing listens on. It also checks that
 * AuthenticationScript takes its provider key from a SHA-256 hash of the machine name. Private
 * fields are read by reflection through Field.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Xunit;

public class DeviceTests : MenuTest
{
	/// <summary>
	/// Reads an instance or static non-public field; pass null as obj for a static one.
	/// </summary>
	static object Field (Type type, object obj, string name)
	{
		return type.GetField (name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic).GetValue (obj);
	}

	[Fact]
	public void YoutubeCheckWithoutAnAnswerSaysNoResponse ()
	{
		// Binding to port 0 lets the system pick a free port, and stopping the listener leaves
		// nothing there, so a request sent through it fails to connect.
		TcpListener free = new TcpListener (IPAddress.Loopback, 0);
		free.Start ();
		Uri proxy = new Uri ("http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port);
		free.Stop ();
		// The old proxy variables and console writer are kept so the finally block can put them
		// back.
		string https = Environment.GetEnvironmentVariable ("HTTPS_PROXY"), http = Environment.GetEnvironmentVariable ("HTTP_PROXY");
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		try {
			Environment.SetEnvironmentVariable ("HTTPS_PROXY", proxy.ToString ());
			Environment.SetEnvironmentVariable ("HTTP_PROXY", proxy.ToString ());
			// The default proxy is read from the environment once per process, and a client keeps the one it
			// found when it first sends: so the request runs only if the stand-in's client never sent before.
			Uri youtube = new Uri ("https://www.googleapis.com/youtube/v3/subscriptions");
			if (HttpClient.DefaultProxy.GetProxy (youtube) != proxy) {
				HttpClient.DefaultProxy = new WebProxy (proxy);
			}
			Assert.Equal (proxy, HttpClient.DefaultProxy.GetProxy (youtube));
			// A null inner handler is taken to mean the static client has not sent yet; otherwise
			// the assert stops the test before anything reaches the network.
			object handler = Field (typeof(HttpMessageInvoker), Field (typeof(BestHTTP.HTTPRequest), null, "client"), "_handler");
			object sockets = Field (handler.GetType (), handler, "_underlyingHandler");
			Assert.Null (Field (sockets.GetType (), sockets, "_handler"));
			PlayGameServiceManager manager = new GameObject ("PlayGameServiceManager").AddComponent<PlayGameServiceManager> ();
			EngineHost.Step ();
			// Output is captured only around the check, so the log holds the check's lines and
			// none from setup.
			Console.SetOut (log);
			manager.CheckYoutubeSubscription ("UC123");
		} finally {
			Console.SetOut (console);
			Environment.SetEnvironmentVariable ("HTTPS_PROXY", https);
			Environment.SetEnvironmentVariable ("HTTP_PROXY", http);
		}
		Assert.Contains ("CheckYoutubeSubscription channelId :UC123", log.ToString ());
		Assert.Contains ("CheckYoutubeSubscriptionCallback : no response", log.ToString ());
	}

	[Fact]
	public void AccountKeyIsTheDeviceId ()
	{
		AuthenticationScript auth = new GameObject ("Auth").AddComponent<AuthenticationScript> ();
		string key = (string)typeof(AuthenticationScript).GetField ("providerKey", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (auth);
		// The key expected is the first 8 hash bytes, written as 16 lowercase hex characters.
		byte[] hash = SHA256.HashData (Encoding.UTF8.GetBytes (Environment.MachineName));
		Assert.Equal (Convert.ToHexString (hash, 0, 8).ToLowerInvariant (), key);
	}
}
