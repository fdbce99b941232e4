/*
 * Prints SongLibrary's events, runs its non-public Start by reflection, opens the plugin and
 * dispatches each input line, then, once input ends, sets playback time from the first argument,
 * toggles playback and prints the time.
 */
#:project ../src/OpenLibrary.csproj
// Does the engine's part: starts SongLibrary and passes on messages, "Method text" a line.
using System.Reflection;

SongLibrary.onGetNewSongName += name => Console.WriteLine("song: " + name);
SongLibrary.onPlayPause += playing => Console.WriteLine("playing: " + playing);
SongLibrary.onReceivedAudio += clip => Console.WriteLine($"clip: {clip.bytes.Length} bytes, {clip.type}");
SongLibrary.onNullAudioClip += () => Console.WriteLine("no clip");

var library = new SongLibrary();
typeof(SongLibrary).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(library, null);
OpenLibrary.Open();

while (Console.ReadLine() is { } line)
{
    // A limit of two keeps spaces inside the argument, so "SetSongName Blue Sky" passes "Blue
    // Sky".
    var parts = line.Split(' ', 2);
    try
    {
        typeof(SongLibrary).GetMethod(parts[0])!.Invoke(library, [parts.Length > 1 ? parts[1] : ""]);
    }
    catch (TargetInvocationException e)
    {
        Console.WriteLine(e.InnerException!.Message);
    }
}

OpenLibrary.SetPlaybackTime(int.Parse(args[0]));
OpenLibrary.PlayPause();
Console.WriteLine("time: " + OpenLibrary.GetPlaybackTime());
