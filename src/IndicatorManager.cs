/*
 * Tracks live loading indicators in one shared list and shows the loading view on every Play,
 * hiding it only when the list becomes empty. With A and B playing, stopping A leaves the view up,
 * and stopping B hides it.
 */
using System.Collections.Generic;

/// <summary>
/// Loading indicators: the loading view is up while any indicator plays.
/// </summary>
public static class IndicatorManager
{
    private static readonly List<Indicator> playing = new List<Indicator>();

    private class Indicator : IIndicator
    {
        private readonly string name;

        public Indicator(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public void Play(bool small = false)
        {
            // Membership uses reference equality, so two indicators with the same name count
            // separately, and playing one twice adds it only once.
            if (!playing.Contains(this))
                playing.Add(this);
            UIManager.Instance.Loading.Show(true);
        }

        public void Stop()
        {
            playing.Remove(this);
            if (playing.Count == 0 && UIManager.Instance.Loading.obj != null)
                UIManager.Instance.Loading.Show(false);
        }

        public bool IsPlay()
        {
            return playing.Contains(this);
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>Forgets every indicator, as a new scene does.</summary>
    internal static void Clear()
    {
        // Only the list is emptied; the view is not hidden here.
        playing.Clear();
    }

    public static IIndicator StartIndicator(string name, bool small, bool play)
    {
        IIndicator indicator = new Indicator(name);
        if (play)
            indicator.Play(small);
        return indicator;
    }
}
