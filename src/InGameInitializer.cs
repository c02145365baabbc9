using UnityEngine;

/// <summary>
/// The in-game scene's set-up of what the options change while a game runs: the camera move button.
/// </summary>
public class InGameInitializer
{
    private static InGameInitializer instance;

    public static InGameInitializer Instance
    {
        get
        {
            if (instance == null)
                instance = new InGameInitializer();
            return instance;
        }
    }

    /// <summary>
    /// Shown while the camera keeps a fixed distance (Short, Middle, Long); the Auto camera moves
    /// by itself.
    /// </summary>
    public bool isShowCameraMoveButton { get; private set; }

    public void SetCameraMoveButton()
    {
        isShowCameraMoveButton = OptionManager.Instance.GetIntCameraOption() != 0;
        Debug.Log("InGameInitializer camera move button " + (isShowCameraMoveButton ? "shown" : "hidden"));
    }
}
