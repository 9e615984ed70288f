namespace CamisaLiverpool;

/// <summary>
/// The Android implementation of IScreenshotService, registered in MauiProgram.
/// </summary>
public class ScreenshotService : IScreenshotService
{
    public async Task<byte[]> CaptureScreenshotAsync()
    {
        IScreenshotResult screenshot = await Screenshot.Default.CaptureAsync();
        using Stream stream = await screenshot.OpenReadAsync(ScreenshotFormat.Jpeg);
        using var memoryStream = new MemoryStream();
        await stream.CopyToAsync(memoryStream);
        return memoryStream.ToArray();
    }

    /// <summary>
    /// Writes the image into the device's public Pictures folder, the write that Camisa asks the
    /// storage permission for, and has the media scanner add it to the gallery.
    /// </summary>
    public async Task SaveImageToGallery(byte[] imageBytes, string fileName)
    {
        var pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
        string filePath = Path.Combine(pictures.AbsolutePath, fileName);
        await File.WriteAllBytesAsync(filePath, imageBytes);
        Android.Media.MediaScannerConnection.ScanFile(MauiApplication.Current, new[] { filePath }, null, null);
    }

    public async Task ShareImage(string filePath, string contentType)
    {
        await Share.Default.RequestAsync(new ShareFileRequest
        {
            File = new ShareFile(filePath, contentType)
        });
    }
}
