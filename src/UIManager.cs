using UnityEngine;

/// <summary>
/// The screens: each entry loads its view from Resources and shows or hides one instance of it.
/// </summary>
public class UIManager
{
    public class Entry
    {
        private readonly string path;

        public GameObject obj;

        public Entry(string path)
        {
            this.path = path;
        }

        /// <summary>The view's prefab.</summary>
        public GameObject Load()
        {
            return Resources.Load(path) as GameObject;
        }

        /// <summary>Builds the view on first show; later calls show or hide that instance.</summary>
        public void Show(bool show = true)
        {
            if (obj == null)
            {
                if (!show)
                    return;
                obj = Object.Instantiate(Load()) as GameObject;
            }
            obj.SetActive(show);
        }
    }

    private static UIManager instance;

    public static UIManager Instance
    {
        get
        {
            if (instance == null)
                instance = new UIManager();
            return instance;
        }
    }

    /// <summary>Drops every view instance, as a new scene does.</summary>
    public static void Reset()
    {
        instance = null;
        IndicatorManager.Clear();
    }

    public readonly Entry Top = new Entry("UI/Top");
    public readonly Entry Dialog = new Entry("UI/Dialog");
    public readonly Entry ToolTip = new Entry("UI/ToolTip");
    public readonly Entry Option = new Entry("UI/Option");
    public readonly Entry CIDConnection = new Entry("UI/CIDConnectionPopup");
    public readonly Entry Attendance = new Entry("UI/Attendance");
    public readonly Entry SubButtonPopup = new Entry("UI/SubButtonPopup");
    public readonly Entry MessageBox = new Entry("UI/MessageBox");
    public readonly Entry Loading = new Entry("UI/Loading");

    public Texture GetNpcImage(int id)
    {
        return Resources.Load("Texture/Npc/" + id) as Texture;
    }

    /// <summary>The account-link buttons; each links its channel through the settings screen.</summary>
    public void showCID_connectionPopup()
    {
        CIDConnection.Show(true);
    }
}
