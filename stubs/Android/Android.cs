// Stand-in for the Android platform (Mono.Android), which can't be had on these machines: only the
// types and members that the app and the host call. The device's own services do nothing here.

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Content.PM.LaunchMode LaunchMode { get; set; }
        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public class Application : Content.Context
    {
    }

    public class Activity : Content.Context
    {
        public Views.Window Window { get; } = new();

        protected internal virtual void OnCreate(OS.Bundle? savedInstanceState)
        {
        }
    }

    /// <summary>
    /// The system's hand in an activity's life: the host calls it where Android would.
    /// </summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, OS.Bundle? icicle) => activity.OnCreate(icicle);
    }
}

namespace Android.Content
{
    public abstract class Context
    {
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        SingleTop = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
        Density = 0x1000,
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public static class Environment
    {
        public static string DirectoryPictures => "Pictures";

        /// <summary>
        /// The device's shared storage is a real folder here: sdcard/ under the system's temp folder.
        /// </summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            string path = Path.Combine(Path.GetTempPath(), "sdcard", type);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
    }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400,
        ForceNotFullscreen = 0x800,
    }

    public class WindowManagerLayoutParams
    {
        public WindowManagerFlags Flags { get; set; }
    }

    public class Window
    {
        public WindowManagerLayoutParams Attributes { get; } = new();

        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;
    }
}

namespace Android.Media
{
    public class MediaScannerConnection
    {
        /// <summary>
        /// The media scanner belongs to the device: nothing to add the file to here.
        /// </summary>
        public static void ScanFile(Content.Context context, string[] paths, string[]? mimeTypes, IOnScanCompletedListener? callback)
        {
        }

        public interface IOnScanCompletedListener
        {
        }
    }
}

namespace Java.IO
{
    public class File(string path)
    {
        public string AbsolutePath { get; } = path;
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    public class ResourceConstant
    {
    }
}
