/*
 * Device type codes: 0 for NoName, 1 for Scooter.
 */
namespace Scooter.Repo.ScooterServices.Enums
{
    public enum DeviceTypeEnum
    {
        NoName = 0,
        Scooter = 1,        
    }
}
