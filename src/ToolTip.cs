using UnityEngine;

/// <summary>
/// The tooltip: a box with one text, put beside the object it explains. A tap on the box closes it.
/// </summary>
public class ToolTip : MonoBehaviour
{
    /// <summary>How far the box sits from the target's position, across and up or down.</summary>
    public float offset = 100f;

    /// <summary>
    /// Shows text in the box, on the left or right of target and above or below it.
    /// </summary>
    public void ShowTextOnly(GameObject target, string text, bool left, bool above)
    {
        gameObject.SetActive(true);
        transform.FindChild("Label").GetComponent<UILabel>().text = text;

        Vector3 position = Vector3.zero;
        for (Transform t = target.transform; t != null; t = t.parent)
        {
            position.x += t.localPosition.x;
            position.y += t.localPosition.y;
        }
        transform.localPosition = new Vector3(position.x + (left ? -offset : offset),
                                              position.y + (above ? offset : -offset),
                                              transform.localPosition.z);
    }

    public void OffTooltip()
    {
        gameObject.SetActive(false);
    }
}
