/*
 * JSON filter holding a single optional name string for user queries.
 */
using Newtonsoft.Json;

namespace LorraLia.Hi.WebService.Models
{
	public class UserFilter
	{
		public UserFilter()
		{
		}

		public UserFilter(string name = default)
		{
			Name = name;
		}

		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }
	}
}
