/*
 * Exposes five static wrappers over functions of the native libOpenLibrary plugin, forwarding each
 * call only when the game is not running in the macOS or Windows editor. In those two editors
 * every wrapper does nothing, and GetPlaybackTime returns 0.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class OpenLibrary
{

    [DllImport("libOpenLibrary")]
    private static extern void _OpenLibrary();

    [DllImport("libOpenLibrary")]
    private static extern void _PlayPause();

    [DllImport("libOpenLibrary")]
    private static extern int _GetPlaybackTime();

    [DllImport("libOpenLibrary")]
    private static extern void _SetPlaybackTime(int time);

    [DllImport("libOpenLibrary")]
    private static extern void _SetUIController();



    public OpenLibrary()
    {
    }

    public static void Open()
    {
        // The check excludes only the macOS and Windows editors, so any other platform, including
        // a Linux editor, reaches the native call.
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
        {
            _OpenLibrary();
        }
    }

    public static void PlayPause()
    {
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
        {
            _PlayPause();
        }
    }

    public static int GetPlaybackTime()
    {
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
        {
            return _GetPlaybackTime();
        }
        // This fallback value cannot be told apart from a real playback time of zero.
        return 0;
    }

    public static void SetPlaybackTime(int time)
    {
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
        {
            _SetPlaybackTime(time);
        }
    }

    public static void SetUIController()
    {
        // This uses the same editor guard as the other wrappers, written without braces.
        if (Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
            _SetUIController();
    }


}
