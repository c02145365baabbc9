/// <summary>
/// Contract for a draggable panel: Show displays it, and SetData fills one UIListItem row for the
/// given index.
/// </summary>
public interface ICustomDraggablePanel
{
	void Show();
	void SetData(UIListItem item, int index);
}
