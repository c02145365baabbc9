using UnityEngine;

/// <summary>
/// A row of buttons of which one is selected: the selected button shows its "Select" child, the
/// others hide theirs. A tab row also has a page per button, active only while its tab is selected.
/// </summary>
public class CustomToggleUI
{
    private const string SELECT_MARK = "Select";

    private GameObject[] m_cButtons;
    private GameObject[] m_cPages;
    private int m_iCount;

    /// <summary>
    /// Makes room for count buttons; AddByNames fills them.
    /// </summary>
    public void Init(int count)
    {
        m_cButtons = new GameObject[count];
        m_cPages = new GameObject[count];
        m_iCount = 0;
    }

    /// <summary>
    /// The buttons are the children of parent with these names, in this order.
    /// </summary>
    public void AddByNames(Transform parent, string[] names)
    {
        for (int i = 0; i < names.Length; ++i)
        {
            Add(parent.FindChild(names[i]).gameObject, null);
        }
    }

    /// <summary>
    /// The tab buttons are the children of parent with these names; each tab's page is the child of
    /// pages with the same name.
    /// </summary>
    public void AddByNames(Transform parent, Transform pages, string[] names)
    {
        for (int i = 0; i < names.Length; ++i)
        {
            Add(parent.FindChild(names[i]).gameObject, pages.FindChild(names[i]).gameObject);
        }
    }

    private void Add(GameObject button, GameObject page)
    {
        m_cButtons[m_iCount] = button;
        m_cPages[m_iCount] = page;
        ++m_iCount;
    }

    /// <summary>
    /// Selects the button at index; an index outside the row leaves none selected.
    /// </summary>
    public void Select(int index)
    {
        for (int i = 0; i < m_iCount; ++i)
        {
            bool selected = i == index;

            m_cButtons[i].transform.FindChild(SELECT_MARK).gameObject.SetActive(selected);

            if (m_cPages[i] != null)
                m_cPages[i].SetActive(selected);
        }
    }

    /// <summary>
    /// Selects the given button; a button that is not in the row changes nothing.
    /// </summary>
    public void Select(GameObject button)
    {
        int index = System.Array.IndexOf(m_cButtons, button, 0, m_iCount);
        if (index == -1)
            return;
        Select(index);
    }
}
