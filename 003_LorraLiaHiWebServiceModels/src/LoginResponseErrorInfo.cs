namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// LoginResponse_errorInfo
    /// </summary>
    public partial class LoginResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the LoginResponseErrorInfo class.
        /// </summary>
        public LoginResponseErrorInfo()
        {
          // Parameterless path for the serializer.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the LoginResponseErrorInfo class.
        /// </summary>
        public LoginResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Base constructor stores the fields first.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}
