// Stand-in for the Unity engine, which can't be had here: only the members that src/ uses.
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace UnityEngine;

/// <summary>Platforms the scripts test for; this machine runs as LinuxPlayer.</summary>
public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxPlayer }

/// <summary>The formats that src/ asks for.</summary>
public enum AudioType { MPEG }

/// <summary>The platform the scripts run on; a test may set it.</summary>
public static class Application
{
    public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
}

/// <summary>The engine's log, on standard output.</summary>
public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

/// <summary>Runs a coroutine, found by name, to its end at once.</summary>
public class MonoBehaviour
{
    public void StartCoroutine(string methodName, object value)
    {
        var routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, new[] { value });
        while (routine.MoveNext())
        {
        }
    }
}

/// <summary>A file's bytes and the type asked for; nothing is decoded.</summary>
public class AudioClip
{
    public byte[] bytes;
    public AudioType type;
}

/// <summary>Reads the file that a file:// URL names, done once made.</summary>
public class WWW
{
    private readonly byte[] bytes;
    public string error;

    public WWW(string url)
    {
        try
        {
            bytes = File.ReadAllBytes(new Uri(url).LocalPath);
        }
        catch (Exception e)
        {
            error = e.Message;
        }
    }

    public AudioClip GetAudioClip(bool threeD, bool stream, AudioType audioType)
    {
        return new AudioClip { bytes = bytes, type = audioType };
    }

    public void Dispose()
    {
    }
}
