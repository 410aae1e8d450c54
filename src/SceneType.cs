/// <summary>
/// Scenes as StaticScriptor.StartScene tells them apart for the banner.
/// </summary>
public enum SceneType {
	SCENE_TYPE_SPLASH,
	SCENE_TYPE_LOADING,
	SCENE_TYPE_MENU,
	SCENE_TYPE_LOBBY,
	SCENE_TYPE_LEVEL,
	SCENE_TYPE_GAME
}
