namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// MuteChatRequest_userLoginToken
    /// </summary>
    public partial class MuteChatRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the MuteChatRequestUserLoginToken
        /// class.
        /// </summary>
        public MuteChatRequestUserLoginToken()
        {
          // Leaves userId at the base class default; Validate should be called before sending.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the MuteChatRequestUserLoginToken
        /// class.
        /// </summary>
        public MuteChatRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
            // userId must be given; the token and language key may be null.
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
