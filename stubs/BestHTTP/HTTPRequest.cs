// Stand-in for BestHTTP's HTTPRequest (BestHTTP is not available here): a real request through System.Net.Http.
using System;
using System.Net.Http;

namespace BestHTTP
{
	public class HTTPRequest
	{
		// The default handler keeps the standard proxy settings (HTTPS_PROXY, HTTP_PROXY, NO_PROXY).
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };

		readonly Uri uri;
		readonly HTTPMethods method;
		readonly OnRequestFinishedDelegate callback;

		public HTTPRequest (Uri uri, HTTPMethods method, OnRequestFinishedDelegate callback)
		{
			this.uri = uri;
			this.method = method;
			this.callback = callback;
		}

		/// <summary>
		/// Blocks until the answer arrives (at most 10 s), then calls the callback on the calling thread
		/// before returning. When nothing answers, the callback gets a null response.
		/// </summary>
		public void Send ()
		{
			HTTPResponse response = null;
			try {
				using (HttpRequestMessage message = new HttpRequestMessage (new HttpMethod (method.ToString ().ToUpperInvariant ()), uri))
				using (HttpResponseMessage answer = client.SendAsync (message).GetAwaiter ().GetResult ()) {
					response = new HTTPResponse ((int)answer.StatusCode, answer.ReasonPhrase,
						answer.Content.ReadAsByteArrayAsync ().GetAwaiter ().GetResult ());
				}
			} catch (Exception) {
			}
			if (callback != null) {
				callback (this, response);
			}
		}
	}
}
