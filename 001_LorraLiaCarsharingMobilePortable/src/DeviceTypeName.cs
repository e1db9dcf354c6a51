namespace LorraLia.Carsharing.Mobile.Portable
{
    /// <summary>
    /// Vehicle types by the server's DeviceTypeId.
    /// </summary>
    public enum DeviceTypeName
    {
        Rower = 9
    }
}
