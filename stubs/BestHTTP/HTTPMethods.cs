// Stand-in for BestHTTP's HTTPMethods (BestHTTP is not available here).
namespace BestHTTP
{
	public enum HTTPMethods
	{
		Get
	}
}
