using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace LorraLia.Hi.WebService.Models
{
    /// <summary>
    /// GetNextTicketsPageResponseErrorInfo
    /// </summary>
    public partial class GetNextTicketsPageResponseErrorInfo : ErrorInfo
    {
        /// <summary>
        /// Initializes a new instance of the
        /// GetNextTicketsPageResponseErrorInfo class.
        /// </summary>
        public GetNextTicketsPageResponseErrorInfo() { }

        /// <summary>
        /// Initializes a new instance of the
        /// GetNextTicketsPageResponseErrorInfo class.
        /// </summary>
        public GetNextTicketsPageResponseErrorInfo(string errorMessage = default(string), System.DateTime? stamp = default(System.DateTime?), string errorCode = default(string))
            : base(errorMessage, stamp, errorCode)
        {
        }

    }
}
