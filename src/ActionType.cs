/// <summary>
/// Game moments that StaticScriptor.SendAction turns into ad requests.
/// </summary>
public enum ActionType {
	ACTION_TYPE_PAUSE_GAME,
	ACTION_TYPE_RESUME_GAME,
	ACTION_TYPE_END_GAME,
	ACTION_TYPE_REBORN,
	ACTION_TYPE_SPINE_OPEN
}
