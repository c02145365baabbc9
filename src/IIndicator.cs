/*
 * Contract for a disposable, named indicator that can be played (optionally small), stopped and
 * checked for playback.
 */
using System;

public interface IIndicator : IDisposable
{
    string Name { get;}
    void Play(bool small = false);
    void Stop();
    bool IsPlay();
}
