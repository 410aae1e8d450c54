// Stand-in for BestHTTP's AuthenticationTypes (BestHTTP is not available here).
namespace BestHTTP.Authentication
{
	public enum AuthenticationTypes
	{
		Unknown,
		Basic,
		Digest
	}
}
