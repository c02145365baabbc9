using UnityEngine;

/// <summary>
/// The top bar's state: whether its mailbox shows the new-mail mark.
/// </summary>
public class UITopBar
{
    private static UITopBar instance;

    public static UITopBar Instance
    {
        get
        {
            if (instance == null)
                instance = new UITopBar();
            return instance;
        }
    }

    public bool hasNewPost;

    /// <summary>
    /// Asks the server how many mails wait and shows the mark when there is any. A failed request
    /// or a refused answer leaves the mark as it was.
    /// </summary>
    public void CheckPostNewIcon()
    {
        HttpGameServer.RequestPostCount((res) =>
        {
            if (res == null || res.resultCode != 0)
                return;

            hasNewPost = res.count > 0;
            Debug.Log("[UITopBar] new post mark " + (hasNewPost ? "on" : "off") + " (" + res.count + ")");
        });
    }
}
