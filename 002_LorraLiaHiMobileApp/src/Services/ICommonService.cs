/*
 * Exposes a read-only KeyboardHeight as a double to shared code.
 */
namespace LorraLia.Hi.MobileApp.Services
{
    public interface ICommonService
    {
        double KeyboardHeight { get; }
    }
}
