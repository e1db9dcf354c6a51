/*
 * Compact service point view: id, position, working time text and a device availability count,
 * mixing fields with one property.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;

namespace Scooter.Repo.Shared.ScooterServices.Common
{
	[DataContract]
	public class ServicePointForPopup
	{
		[DataMember]
		public int Id;

		[DataMember]
		public PositionDto Position { get; set; }

		[DataMember]
		public string WorkingTime;

		[DataMember]
		public int DevicesAvailability;
	}
}
