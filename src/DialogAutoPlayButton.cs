using UnityEngine;

/// <summary>
/// Sits on the dialogue's auto-play button: a tap flips the stored auto-play choice of the dialogue
/// on screen.
/// </summary>
public class DialogAutoPlayButton : MonoBehaviour
{
    void OnClick()
    {
        DialogThreeLine.Instance.ToggleAutoPlay();
    }
}
