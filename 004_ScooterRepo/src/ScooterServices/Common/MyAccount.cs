/*
 * Account snapshot holding the login, balance, minimum payment, the reserved and in-use devices, a
 * map preference flag, and an optional default position. The default position is exposed as a
 * Mapsui Point.
 */
using System.Runtime.Serialization;
using Scooter.Repo.ScooterServices.Common;
using Mapsui.Geometries;

namespace Scooter.Repo.ScooterServices.Common
{
  [DataContract]
  public class MyAccount
  {
    public MyAccount()
    {
      this.ErrorInfo = new ErrorInfo();
    }
    [DataMember]
    public ErrorInfo ErrorInfo { get; set; }

    [DataMember]
    public string Login { get; set; }
    [DataMember]
    public decimal Ballance { get; set; }
    [DataMember]
    public decimal MinimumPayment { get; set; }
    [DataMember]
    public DeviceDto ReservationDevice { get; set; }
    [DataMember]
    public DeviceDto UsingDevice { get; set; }

    [DataMember]
    public double? LatDefaultPosition { get; set; }

    [DataMember]
    public double? LonDefaultPosition { get; set; }

    /// <summary>
    /// This property is not a DataMember, so it is never serialized. It returns a Point only when
    /// both coordinates are set, with latitude as the first argument. For example, Lat 52.2 with
    /// Lon 21.0 gives Point(52.2, 21.0), and Lat 52.2 with Lon null gives null.
    /// </summary>
    public Point DefaultPoint
    {
      get
      {
        if (LatDefaultPosition != null)
        {
          if (LonDefaultPosition != null)
          {
            return new Point((double)LatDefaultPosition, (double)LonDefaultPosition);
          }
        }
        return null;
      }
    }

    [DataMember]
    public bool UseGoogleMap { get; set; }
  }
}
