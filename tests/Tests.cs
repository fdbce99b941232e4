using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>One class, run in turn, as the events it touches are static.</summary>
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
        Assert.Throws<FormatException>(() => library.SetPlayPause("maybe"));
        library.NullAudioClip("");
        SongLibrary.onGetNewSongName -= name;
        SongLibrary.onPlayPause -= playPause;
        SongLibrary.onNullAudioClip -= noClip;
        library.SetSongName("Red");
        Assert.Equal("BlueTrueFalse/no clip", got);
    }

    [Fact]
    public void SelectedSongToLoadHandsOnTheFile()
    {
        var path = typeof(Tests).Assembly.Location;
        AudioClip clip = null;
        Action<AudioClip> listen = received => clip = received;
        SongLibrary.onReceivedAudio += listen;
        library.SelectedSongToLoad(path);
        SongLibrary.onReceivedAudio -= listen;
        Assert.Equal(File.ReadAllBytes(path), clip.bytes);
    }
}
