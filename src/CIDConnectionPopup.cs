using UnityEngine;

/// <summary>
/// The account-link popup opened from the settings screen: each button links its channel through
/// the settings screen, which then updates its logout button, and closes the popup.
/// </summary>
public class CIDConnectionPopup : MonoBehaviour
{
    private void OnClickFaceBook()
    {
        OptionPopup option = FindOptionPopup();
        option.Click_Connect_FaceBook();
        Connected(option);
    }

    private void OnClickNaver()
    {
        OptionPopup option = FindOptionPopup();
        option.Click_Connect_Naver();
        Connected(option);
    }

    private void OnClickGoogle()
    {
        OptionPopup option = FindOptionPopup();
        option.Click_Connect_Google();
        Connected(option);
    }

    private void OnClickApple()
    {
        OptionPopup option = FindOptionPopup();
        option.Click_Connect_Apple();
        Connected(option);
    }

    private void OnClickClose()
    {
        gameObject.SetActive(false);
    }

    private OptionPopup FindOptionPopup()
    {
        return UIManager.Instance.Option.obj.GetComponentInChildren<OptionPopup>();
    }

    private void Connected(OptionPopup option)
    {
        option.callbackConnect();
        gameObject.SetActive(false);
    }
}
