namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserProfileResponse_errorInfo
    /// </summary>
    public partial class GetUserProfileResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetUserProfileResponseErrorInfo class.
        /// </summary>
        public GetUserProfileResponseErrorInfo()
        {
          // Serializer entry point; the inherited fields are set afterwards.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileResponseErrorInfo class.
        /// </summary>
        public GetUserProfileResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Base constructor stores the fields before CustomInit is called.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}
