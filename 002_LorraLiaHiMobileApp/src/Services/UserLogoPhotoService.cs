/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace LorraLia.Hi.MobileApp.Services
{
    public class UserLogoPhotoService
    {
        public UserLogoPhotoService()
        {
        }

        
    }
}
