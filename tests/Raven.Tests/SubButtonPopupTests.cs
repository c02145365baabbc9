/*
 * Checks that showing the sub-button popup and running one frame resizes its background and grid
 * to the number of active buttons. Each case activates the first `active` children and runs a
 * frame. It then checks the grid's maxPerLine, the background size, that the Close button became
 * visible, and where the last active button sits.
 */
using UnityEngine;
using Xunit;

namespace Raven.Tests
{
    /// <summary>
    /// The sub-button popup (UIMainBottomSubButtonPopup) on the project's SubButtonPopup view: the
    /// background fits the active buttons, laid out in 250 by 120 cells.
    /// </summary>
    public class SubButtonPopupTests
    {
        /// <summary>
        /// The cases fit a width of 250 × perLine + 120 and a height of 120 × rows + 120. For
        /// example, 10 buttons at 4 per line fill 3 rows, giving 1120 by 480, while zero buttons
        /// still get a height of 240.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 120, 240)]
        [InlineData(5, 3, 870, 360)]
        [InlineData(9, 3, 870, 480)]
        [InlineData(10, 4, 1120, 480)]
        public void PopupFitsItsActiveButtons(int active, int perLine, int width, int height)
        {
            TestScene.Start();
            UIManager.Instance.SubButtonPopup.Show(true);
            Transform root = UIManager.Instance.SubButtonPopup.obj.transform;
            Transform buttons = root.FindChild("Popup/Buttons");
            for (int i = 0; i < buttons.childCount; i++)
                buttons.GetChild(i).gameObject.SetActive(i < active);
            // Close starts hidden, so finding it active after the frame shows that the layout pass
            // ran.
            Assert.False(root.FindChild("Close").gameObject.activeSelf);

            EngineLoop.Frame();

            Assert.Equal(perLine, buttons.GetComponent<UIGrid>().maxPerLine);
            UISprite background = root.FindChild("Popup").GetComponent<UISprite>();
            Assert.Equal(width, background.width);
            Assert.Equal(height, background.height);
            Assert.True(root.FindChild("Close").gameObject.activeSelf);
            // The position check is skipped when no buttons are active, since there is no last
            // button and perLine is 0, so the modulo would divide by zero.
            if (active > 0)
            {
                // The last active button ends the last row.
                Vector3 last = buttons.GetChild(active - 1).localPosition;
                // For 10 buttons at 4 per line, index 9 sits in column 1 and row 2, so x is 250
                // and y is -240.
                Assert.Equal(250f * ((active - 1) % perLine), last.x);
                Assert.Equal(-120f * ((active - 1) / perLine), last.y);
            }
        }
    }
}
