namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// SaveMyOfferBasicRequestUserLoginToken
    /// </summary>
    public partial class SaveMyOfferBasicRequestUserLoginToken : UserLoginToken
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferBasicRequestUserLoginToken class.
        /// </summary>
        public SaveMyOfferBasicRequestUserLoginToken() { }

        /// <summary>
        /// Initializes a new instance of the
        /// SaveMyOfferBasicRequestUserLoginToken class.
        /// </summary>
        public SaveMyOfferBasicRequestUserLoginToken(long userId, string userToken = default(string), string languageKey = default(string))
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
            // own. Any extra rule for saving basic offer data belongs after this call, so the
            // shared token checks still run first and throw.
            base.Validate();
        }
    }
}
