using UnityEngine;

/// <summary>
/// What a tapped button hands to its handler: the tapped object.
/// </summary>
public class MessageArg
{
    public GameObject gameObject;

    public MessageArg(GameObject gameObject)
    {
        this.gameObject = gameObject;
    }
}

/// <summary>
/// Sits on a button. A tap (NGUI's camera sends OnClick) sends functionName upwards from the button
/// with a MessageArg, so the screen the button belongs to handles it.
/// </summary>
public class UIButtonMessageArg : MonoBehaviour
{
    public string functionName;

    void OnClick()
    {
        gameObject.SendMessageUpwards(functionName, new MessageArg(gameObject));
    }
}
