namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// OfferDto_user
    /// </summary>
    public partial class OfferDtoUser : UserBasicDto
    {
        /// <summary>
        /// Initializes a new instance of the OfferDtoUser class.
        /// </summary>
        public OfferDtoUser()
        {
          // Serializer entry point; all fields are inherited from UserBasicDto.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the OfferDtoUser class.
        /// </summary>
        public OfferDtoUser(long? id = default(long?), string firstName = default(string), string lastName = default(string), string nick = default(string), int? positiveRate = default(int?), int? negativeRate = default(int?), System.DateTime? birthDate = default(System.DateTime?))
            : base(id, firstName, lastName, nick, positiveRate, negativeRate, birthDate)
        {
            // Arguments are forwarded in base order to UserBasicDto.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    }
}
