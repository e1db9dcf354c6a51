namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUsersRequest_userLoginToken
    /// </summary>
    public partial class GetUsersRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetUsersRequestUserLoginToken class.
        /// </summary>
        public GetUsersRequestUserLoginToken()
        {
          // Leaves userId at the base class default; call Validate before sending.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUsersRequestUserLoginToken class.
        /// </summary>
        public GetUsersRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // userId is required by this signature; token and language key may be null.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Adds no rules beyond UserLoginToken.Validate.
            base.Validate();
        }
    }
}
