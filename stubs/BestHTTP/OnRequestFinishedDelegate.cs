// Stand-in for BestHTTP's OnRequestFinishedDelegate (BestHTTP is not available here).
namespace BestHTTP
{
	public delegate void OnRequestFinishedDelegate (HTTPRequest originalRequest, HTTPResponse response);
}
