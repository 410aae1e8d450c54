/// <summary>
/// The kind of message PopupManager.ShowPopup shows.
/// </summary>
public enum TYPE_POPUP {
	NOT_ENOUGH_GOLD
}
