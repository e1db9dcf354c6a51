/*
 * Contract with one parameterless Init method and nothing else.
 */
namespace LorraLia.Hi.MobileApp.Services
{
    public interface IPeriodicService
    {
        void Init();
    }
}
