/*
 * Checks with xUnit that SongLibrary's events reach listeners, that a selected file's bytes arrive
 * in a clip, that OpenLibrary's playback time moves only while playing, and that editor platforms
 * bypass the plugin.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>One class, run in turn, as all that it touches is static.</summary>
public class Tests
{
    private readonly SongLibrary library = new SongLibrary();

    [Fact]
    public void MessagesReachTheirListenersAndNeedNone()
    {
        var got = "";
        Action<string> name = songName => got += songName;
        Action<bool> playPause = playing => got += playing;
        Action noClip = () => got += "/no clip";
        SongLibrary.onGetNewSongName += name;
        SongLibrary.onPlayPause += playPause;
        SongLibrary.onNullAudioClip += noClip;
        library.SetSongName("Blue");
        library.SetPlayPause("true");
        library.SetPlayPause("False");
        // Parsing accepts both true and False but throws FormatException on other words such as
        // maybe.
        Assert.Throws<FormatException>(() => library.SetPlayPause("maybe"));
        library.NullAudioClip("");
        SongLibrary.onGetNewSongName -= name;
        SongLibrary.onPlayPause -= playPause;
        SongLibrary.onNullAudioClip -= noClip;
        library.SetSongName("Red");
        // Booleans print as True and False, so the four calls give Blue, True, False and /no clip;
        // Red is absent because no listener remains.
        Assert.Equal("BlueTrueFalse/no clip", got);
    }

    [Fact]
    public void SelectedSongToLoadHandsOnTheFile()
    {
        var path = typeof(Tests).Assembly.Location;
        AudioClip clip = null;
        Action<AudioClip> listen = received => clip = received;
        SongLibrary.onReceivedAudio += listen;
        // The stub coroutine runs to its end at once, so clip is set before the next line.
        library.SelectedSongToLoad(path);
        SongLibrary.onReceivedAudio -= listen;
        Assert.Equal(File.ReadAllBytes(path), clip.bytes);
    }

    [Fact]
    public void StartAndOpenReachThePluginWhosePlayerMovesOnOnlyWhilePlaying()
    {
        typeof(SongLibrary).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(library, null);
        OpenLibrary.Open();
        OpenLibrary.SetPlaybackTime(30);
        Assert.Equal(30, OpenLibrary.GetPlaybackTime());
        OpenLibrary.PlayPause();
        Thread.Sleep(1100);
        OpenLibrary.PlayPause();
        Thread.Sleep(1100);
        // Playing from 30 for about a second and then pausing for another counts only the first
        // interval, giving 31.
        Assert.Equal(31, OpenLibrary.GetPlaybackTime());
    }

    [Fact]
    public void EditorsSkipThePlugin()
    {
        OpenLibrary.SetPlaybackTime(5);
        foreach (var editor in new[] { RuntimePlatform.OSXEditor, RuntimePlatform.WindowsEditor })
        {
            Application.platform = editor;
            OpenLibrary.SetPlaybackTime(9);
            Assert.Equal(0, OpenLibrary.GetPlaybackTime());
        }
        Application.platform = RuntimePlatform.LinuxPlayer;
        // Still 5 shows that the editor calls of SetPlaybackTime(9) never reached the plugin.
        Assert.Equal(5, OpenLibrary.GetPlaybackTime());
    }
}
