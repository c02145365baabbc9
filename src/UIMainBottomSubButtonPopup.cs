/*
 * Fits a popup's background to however many of its child buttons are active and lays them out in a
 * grid. Awake finds the "Buttons" child and hides the close button, and Start runs the overridable
 * Refresh, where subclasses can toggle buttons by name, before sizing.
 */
using UnityEngine;

public class UIMainBottomSubButtonPopup : MonoBehaviour
{
    public GameObject popup;
    public GameObject closeButton;

    private Transform buttonsTransform;

    public int widthOfButton = 250;
    public int heightOfButton = 120;
    public int paddingOfLeftAndRight = 60;
    public int paddingOfTopAndBottom = 60;

    private int line = 1;

    protected virtual void Awake()
    {
        buttonsTransform = popup.transform.FindChild("Buttons");
        // Stays hidden until UpdatePopupSize has finished the layout.
        closeButton.SetActive(false);
    }

    protected virtual void Start()
    {
        Refresh();
        UpdatePopupSize();      //버튼들 위치 정렬 후 size변경
    }

    protected virtual void Refresh()
    {

    }

    protected void UpdatePopupSize()
    {
        // Only active children count, so hidden buttons take no grid space.
        int activeButtonCount = 0;
        for (int i = 0; i < buttonsTransform.childCount; i++)
        {
            if (buttonsTransform.GetChild(i).gameObject.activeSelf)
            {
                activeButtonCount++;
            }
        }

        UIGrid grid = buttonsTransform.GetComponent<UIGrid>();
        line = 1;

        // For example, 5 buttons give 2 rows of ceil(5/2)=3, and 10 give 3 rows of 4.
        if (activeButtonCount <= 3)
        {
            line = 1;
            grid.maxPerLine = activeButtonCount;
        }
        else if (activeButtonCount <= 8)
        {
            line = 2;
            grid.maxPerLine = Mathf.CeilToInt((float)activeButtonCount / line);
        }
        else if (activeButtonCount <= 9)
        {
            line = 3;
            grid.maxPerLine = Mathf.CeilToInt((float)activeButtonCount / line);
        }
        else
        {
            grid.maxPerLine = 4;
            line = Mathf.CeilToInt((float)activeButtonCount / grid.maxPerLine);
        }

        grid.Reposition();

        UISprite sprite = popup.GetComponent<UISprite>();
        // For example, with 3 per line the width is 250*3+60*2=870.
        sprite.width = widthOfButton * grid.maxPerLine + paddingOfLeftAndRight * 2;
        sprite.height = heightOfButton * line + paddingOfTopAndBottom * 2;

        closeButton.SetActive(true);
    }

    protected GameObject GetButtonByName(string name)
    {
        return Util.ObjectFunc.GetGameObjectInGameObject(buttonsTransform.gameObject, name);
    }

    /// <summary>
    /// Subclasses can call this from Refresh to choose which buttons appear before sizing.
    /// </summary>
    protected void SetActiveButtonByName(string name, bool flag)
    {
        GameObject button = GetButtonByName(name);
        button.SetActive(flag);
    }
}
