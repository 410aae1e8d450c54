// Stand-in for BestHTTP's HTTPResponse (BestHTTP is not available here).
namespace BestHTTP
{
	/// <summary>
	/// Unlike BestHTTP's HTTPResponse, this one has no Headers or DataAsText.
	/// </summary>
	public class HTTPResponse
	{
		public int StatusCode { get; private set; }
		public string Message { get; private set; }
		public byte[] Data { get; private set; }
		public bool IsSuccess { get { return (StatusCode >= 200 && StatusCode < 300) || StatusCode == 304; } }

		internal HTTPResponse (int statusCode, string message, byte[] data)
		{
			StatusCode = statusCode;
			Message = message;
			Data = data;
		}
	}
}
