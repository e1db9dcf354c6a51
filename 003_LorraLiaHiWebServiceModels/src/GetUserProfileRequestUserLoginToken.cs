namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// GetUserProfileRequest_userLoginToken
    /// </summary>
    public partial class GetUserProfileRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequestUserLoginToken class.
        /// </summary>
        public GetUserProfileRequestUserLoginToken()
        {
          // This constructor leaves userId at the base class default; Validate is the place to
          // catch that before sending.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the GetUserProfileRequestUserLoginToken class.
        /// </summary>
        public GetUserProfileRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // userId has no default value, unlike the other arguments, so every caller of this
            // overload must supply it.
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
            // No checks of its own; all validation rules come from UserLoginToken.
            base.Validate();
        }
    }
}
