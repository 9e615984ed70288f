/*
 * Declares the capture, gallery-save and share calls that ScreenshotService implements.
 */
namespace CamisaLiverpool;

public interface IScreenshotService
{
    Task<byte[]> CaptureScreenshotAsync();

    Task SaveImageToGallery(byte[] imageBytes, string fileName);

    Task ShareImage(string filePath, string contentType);
}
