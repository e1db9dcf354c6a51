namespace LorraLia.Hi.WebService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class GetUserBasicDataResponseUser : UserBasicDto
    {
        /// <summary>
        /// Initializes a new instance of the GetUserBasicDataResponseUser
        /// class.
        /// </summary>
        public GetUserBasicDataResponseUser()
        {
            // The default constructor leaves every inherited UserBasicDto field null.
            CustomInit();
        }
        /// <summary>
        /// Initializes a new instance of the GetUserBasicDataResponseUser
        /// class.
        /// </summary>
        public GetUserBasicDataResponseUser(long? id = default(long?), string firstName = default(string), string lastName = default(string), string nick = default(string), int? positiveRate = default(int?), int? negativeRate = default(int?), System.DateTime? birthDate = default(System.DateTime?))
            : base(id, firstName, lastName, nick, positiveRate, negativeRate, birthDate)
        {
            // The arguments go to UserBasicDto in order. The three name strings and the two int?
            // rates share types, so a swap would compile.
            CustomInit();
        }

        /// <summary>
        /// Hook for custom initialization.
        /// </summary>
        partial void CustomInit();
    }
}
