/*
 * Contract to resize image bytes to a given float width and height.
 */
namespace LorraLia.Hi.MobileApp.Services
{
	public interface IMediaService
	{
		byte[] ResizeImage(byte[] imageData, float width, float height);
	}

}
