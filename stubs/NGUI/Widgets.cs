// Stand-in for the NGUI widgets the scripts use (global namespace, as NGUI has them): labels,
// sprites, textures, anchors, position tweens and a grid that really lays out its active children.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public int width;
    public int height;
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UISprite : UIWidget
{
    public string spriteName = string.Empty;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIAnchor : MonoBehaviour
{
    public Camera uiCamera;
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
}

public class UIGrid : MonoBehaviour
{
    /// <summary>Cells in a row; 0 puts every child in one row.</summary>
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    /// <summary>
    /// Lays the active children out in rows of maxPerLine cells, left to right, top to bottom.
    /// </summary>
    public void Reposition()
    {
        int index = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
                continue;
            int column = maxPerLine > 0 ? index % maxPerLine : index;
            int row = maxPerLine > 0 ? index / maxPerLine : 0;
            child.localPosition = new Vector3(cellWidth * column, cellHeight * -row, child.localPosition.z);
            index++;
        }
    }
}
