/*
 * Short user profile for JSON exchange, holding identity, nickname, rating counters and birth
 * date. Every field is nullable and carries a fixed camelCase JSON name, and the optional-argument
 * constructor copies its values straight in without checks.
 */
using Newtonsoft.Json;
using System;

namespace LorraLia.Hi.WebService.Models
{
	public class UserBasicDto
	{
		public UserBasicDto()
		{
		}

		/// <summary>
		/// All arguments are optional, and firstName, lastName and nick are all strings, so passing
		/// them by position in the wrong order still compiles.
		/// </summary>
		public UserBasicDto(long? id = default, string firstName = default, string lastName = default, string nick = default,
			int? positiveRate = default, int? negativeRate = default, DateTime? birthDate = default)
		{
			Id = id;
			FirstName = firstName;
			LastName = lastName;
			Nick = nick;
			PositiveRate = positiveRate;
			NegativeRate = negativeRate;
			BirthDate = birthDate;
		}

		[JsonProperty(PropertyName = "id")]
		public long? Id { get; set; }

		[JsonProperty(PropertyName = "firstName")]
		public string FirstName { get; set; }

		[JsonProperty(PropertyName = "lastName")]
		public string LastName { get; set; }

		[JsonProperty(PropertyName = "nick")]
		public string Nick { get; set; }

		/// <summary>
		/// PositiveRate and NegativeRate are separate int? counters; neither limits the other, and
		/// null means the value was not supplied.
		/// </summary>
		[JsonProperty(PropertyName = "positiveRate")]
		public int? PositiveRate { get; set; }
		
		[JsonProperty(PropertyName = "negativeRate")]
		public int? NegativeRate { get; set; }

		[JsonProperty(PropertyName = "birthDate")]
		public DateTime? BirthDate { get; set; }		
	}
}
