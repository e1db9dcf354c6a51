namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveMyOfferMapRequestUserLoginToken
    /// </summary>
    public partial class SaveMyOfferMapRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferMapRequestUserLoginToken class.
        /// </summary>
        public SaveMyOfferMapRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferMapRequestUserLoginToken class.
        /// </summary>
        public SaveMyOfferMapRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
            : base(userId, userToken, languageKey)
        {
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public override void Validate()
        {
            // Runs only the checks that UserLoginToken defines; this request type adds none of its
            // own. Any extra rule for saving offer map data belongs after this call, so the shared
            // token checks run first.
            base.Validate();
        }
    }
}
