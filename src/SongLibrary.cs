/*
 * Turns string-argument method calls into static C# events, and loads a local audio file into an
 * AudioClip through a coroutine. Start calls the native SetUIController, and subscribers react to
 * song name, play-state, clip and load-failure events.
 */
using UnityEngine;
using System.Collections;

public class SongLibrary : MonoBehaviour {
    
    public static event System.Action<string> onGetNewSongName;
    public static event System.Action<bool> onPlayPause;
    public static event System.Action<AudioClip> onReceivedAudio;
    public static event System.Action onNullAudioClip;
    
    private void Start()
    {
        OpenLibrary.SetUIController();
    }

    public void SetSongName(string songName)
    {
        if (onGetNewSongName != null)
        {
            onGetNewSongName(songName);
        }
    }

    public void SetPlayPause(string playPause)
    {
        // bool.Parse accepts "True" or "false" in any letter case and throws on other text before
        // any subscriber is reached.
        bool playing = bool.Parse(playPause);
        if (onPlayPause != null)
        {
            onPlayPause(playing);
        }
    }

    /// <summary>
    /// The text argument is ignored, so subscribers learn only that loading failed.
    /// </summary>
    public void NullAudioClip(string text)
    {
        if (onNullAudioClip != null)
        {
            onNullAudioClip();
        }
    }

    public void SelectedSongToLoad(string audiofilePath)
    {
        Debug.Log("Load Song");
        // The coroutine is started by name, so renaming LoadSong breaks this without a compile
        // error.
        StartCoroutine("LoadSong", audiofilePath);
    }

    IEnumerator LoadSong(string url) 
    {
        url = "file://" + url;

        WWW www = new WWW(url);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            NullAudioClip(www.error);
        }
        else if (onReceivedAudio != null)
        {
            // The clip is decoded as MPEG, non-3D and non-streaming, and is created only if a
            // subscriber exists.
            onReceivedAudio(www.GetAudioClip(false, false, AudioType.MPEG));
        }

        www.Dispose();
    }
}
