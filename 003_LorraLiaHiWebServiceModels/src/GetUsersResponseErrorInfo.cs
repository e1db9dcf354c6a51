namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUsersResponse_errorInfo
    /// </summary>
    public partial class GetUsersResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetUsersResponseErrorInfo class.
        /// </summary>
        public GetUsersResponseErrorInfo()
        {
          // Parameterless path for the serializer.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersResponseErrorInfo class.
        /// </summary>
        public GetUsersResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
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
