/*
 * Lists the sign-in providers; GOOGLE is the only member.
 */
namespace ALLATRO.Sdk.Services.Interfaces
{
  public enum AuthenticationProvider
  {
    GOOGLE
  }
}
