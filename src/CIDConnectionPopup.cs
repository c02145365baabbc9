using UnityEngine;

/// <summary>
/// The account-link popup opened from the settings screen: each button links its channel through
/// the settings screen, which then updates its logout button, and closes the popup.
/// </summary>
public class CIDConnectionPopup : MonoBehaviour
{
    private void OnClickFaceBook()
    {
        Link(option => option.Click_Connect_FaceBook());
    }

    private void OnClickNaver()
    {
        Link(option => option.Click_Connect_Naver());
    }

    private void OnClickGoogle()
    {
        Link(option => option.Click_Connect_Google());
    }

    private void OnClickApple()
    {
        Link(option => option.Click_Connect_Apple());
    }

    private void OnClickClose()
    {
        gameObject.SetActive(false);
    }

    private void Link(System.Action<OptionPopup> connect)
    {
        OptionPopup option = UIManager.Instance.Option.obj.GetComponentInChildren<OptionPopup>();
        connect(option);
        option.callbackConnect();
        gameObject.SetActive(false);
    }
}
