/*
 * Holds a user name and password with an authentication type, all set only by the constructors;
 * the two-argument constructor uses AuthenticationTypes.Unknown as the type.
 */
namespace BestHTTP.Authentication
{
    public sealed class Credentials
    {
        public Credentials(string userName, string password)
            : this(AuthenticationTypes.Unknown, userName, password)
        {
        }

        public Credentials(AuthenticationTypes type, string userName, string password)
        {
            // Values are stored as given, with no null or empty checks.
            this.Type = type;
            this.UserName = userName;
            this.Password = password;
        }

        public AuthenticationTypes Type { get; private set; }

        public string UserName { get; private set; }

        public string Password { get; private set; }
    }
}
