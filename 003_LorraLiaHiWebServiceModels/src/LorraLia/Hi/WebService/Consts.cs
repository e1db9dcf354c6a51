/*
 * Keeps the web service endpoint addresses, a secret hash and local file names as shared static
 * state. SetUrl must run before the Rest* URL fields are read, because they stay null until then.
 */
namespace LorraLia.Hi.WebService
{
    public static class Consts
    {
        private static string Url;
        public static string SecretHash;
        public static string RestApiLoginByEmailUrl;
        public static string RestApiLoginByPhoneNumberUrl;
        public static string RestApiRegisterUrl;
        public static string RestApiRegisterCheckBoxesUrl;
        /// <summary>
        /// Builds each endpoint as base url + path segment + action name with no separator added,
        /// so the base must end in a slash: "api/" gives "api/UserNoLogin/register". A later call
        /// overwrites every derived URL.
        /// </summary>
        public static void SetUrl(string url, string secretHash)
        {
            Url = url;
            SecretHash = secretHash;
            RestApiLoginByEmailUrl = Url + UserNoLogin + LoginByEmail;
            RestApiLoginByPhoneNumberUrl = Url + UserNoLogin + LoginByPhoneNumber;
            RestApiRegisterUrl = Url + UserNoLogin + Register;
            RestApiRegisterCheckBoxesUrl = Url + UserNoLogin + RegisterCheckBoxes;
        }

        public static string PermissionLoginFileName = "LorraLiaHiPermissionLogin.txt";
        public static string UserIdentityFileName = "LorraLiaHiUserIdentity.txt";
        public static string UserCultureFileName = "LorraLiaHiUserCulture.txt";

        /// <summary>
        /// Static initializers run before SetUrl can execute, so these segments are already set
        /// when the URLs are concatenated.
        /// </summary>
        static readonly string UserNoLogin = "UserNoLogin/";
        static readonly string PublicService = "PublicService/";
        static readonly string UserLogedService = "UserLogedService/";

        static readonly string LoginByEmail = "LoginByEmail";
        static readonly string LoginByPhoneNumber = "LoginByPhoneNumber";
        static readonly string Register = "register";
        static readonly string RegisterCheckBoxes = "RegisterCheckBoxes";
    }
}
