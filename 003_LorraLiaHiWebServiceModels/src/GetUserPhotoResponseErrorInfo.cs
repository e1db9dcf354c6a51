namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserPhotoResponse_errorInfo
    /// </summary>
    public partial class GetUserPhotoResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the GetUserPhotoResponseErrorInfo class.
        /// </summary>
        public GetUserPhotoResponseErrorInfo()
        {
          // Parameterless path for the serializer; the inherited error fields are filled in after
          // construction.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserPhotoResponseErrorInfo class.
        /// </summary>
        public GetUserPhotoResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
            // Base constructor stores message, stamp and code before CustomInit is called.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}
