/* Stand-in for the device's libOpenLibrary plugin: a player kept in memory. */
#include <stdio.h>
#include <time.h>

static int playing;
static double position, since; /* seconds reached when the clock read since */

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static double reached(void)
{
    return position + (playing ? now() - since : 0);
}

void _OpenLibrary(void)
{
    puts("libOpenLibrary: music library picker shown");
    fflush(stdout);
}

void _PlayPause(void)
{
    position = reached();
    since = now();
    playing = !playing;
}

int _GetPlaybackTime(void)
{
    return (int)reached();
}

void _SetPlaybackTime(int seconds)
{
    position = seconds;
    since = now();
}

void _SetUIController(void)
{
    puts("libOpenLibrary: UI controller registered");
    fflush(stdout);
}
