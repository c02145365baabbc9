/*
 * Shows the notice box held by UIManager's MessageBox entry, with its callbacks kept in static
 * fields shared by every caller. Each Show calls Open, which clears the old callbacks, fills the
 * title and text, sets the depth and raises isShow. Show then stores the new callbacks and sets
 * which buttons are visible. A tap reaches OnClickOK, OnClickA or OnClickB, and each of these goes
 * through Close.
 */
using System;
using UnityEngine;

/// <summary>
/// The notice box: a title, a text and one button (OK) or two (A and B). A tap on a button closes the
/// box, then runs that button's callback, which may open the next box.
/// </summary>
public class MessageBox : MonoBehaviour
{
    public enum PopupDepth
    {
        RefPrefab,
        Topmost,
    }

    /// <summary>
    /// Open raises this and Close lowers it. HttpGameServer's queue polls it to notice a box that
    /// closed without any callback running.
    /// </summary>
    public static bool isShow;

    private static Action okCallback;
    private static Action choiceACallback;
    private static Action choiceBCallback;

    public static void Show(string title, string text, bool choice, Action ok, PopupDepth depth)
    {
        Open(title, text, depth);
        okCallback = ok;
        // A button is visible only when choice is true, and the unused buttons are hidden. A null
        // title leaves the label's text as it was.
        Button("OK", StringTable.Get("Confirm"), choice);
        Button("A", null, false);
        Button("B", null, false);
    }

    public static void Show(string title, string text, bool choice, string choiceATitle, string choiceBTitle, Action choiceA, Action choiceB, PopupDepth depth)
    {
        Open(title, text, depth);
        choiceACallback = choiceA;
        choiceBCallback = choiceB;
        Button("OK", null, false);
        Button("A", choiceATitle, choice);
        Button("B", choiceBTitle, choice);
    }

    private static void Open(string title, string text, PopupDepth depth)
    {
        // Clearing first keeps a callback from the previous box from running off this box's
        // buttons.
        okCallback = choiceACallback = choiceBCallback = null;
        UIManager.Instance.MessageBox.Show(true);
        Transform box = UIManager.Instance.MessageBox.obj.transform;
        box.FindChild("Title").GetComponent<UILabel>().text = title ?? string.Empty;
        box.FindChild("Text").GetComponent<UILabel>().text = text ?? string.Empty;
        // With Topmost, a z of -1000 puts the box in front; RefPrefab keeps z at 0.
        box.localPosition = new Vector3(0, 0, depth == PopupDepth.Topmost ? -1000 : 0);
        isShow = true;
    }

    private static void Button(string name, string title, bool show)
    {
        Transform button = UIManager.Instance.MessageBox.obj.transform.FindChild("Buttons/Button" + name);
        button.gameObject.SetActive(show);
        if (title != null)
            button.FindChild("Label").GetComponent<UILabel>().text = title;
    }

    private void OnClickOK()
    {
        Close(okCallback);
    }

    private void OnClickA()
    {
        Close(choiceACallback);
    }

    private void OnClickB()
    {
        Close(choiceBCallback);
    }

    private static void Close(Action callback)
    {
        // Close hides the box before running the callback. A callback that calls Show therefore
        // reopens the box and sets isShow back to true.
        isShow = false;
        UIManager.Instance.MessageBox.Show(false);
        if (callback != null)
            callback();
    }
}
