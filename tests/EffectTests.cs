/*
 * Drives effect behaviours through EngineHost.Step and EngineHost.Run and checks what they leave
 * on transforms, text and materials. The effects are camera shake, a floating score text that goes
 * back to GameManager's pool, a pulsing laser, iPhone X offsets and scale that follow Screen, and
 * a scrolling quad texture. Components are mostly added to inactive objects so their fields can be
 * set before they wake.
 */
using UnityEngine;
using Xunit;

public class EffectTests : MenuTest
{
	/// <summary>
	/// On an inactive object the new component is not activated, so fields set afterwards are in
	/// place when SetActive(true) wakes it; a given object is deactivated too.
	/// </summary>
	static T Make<T> (GameObject go = null) where T : MonoBehaviour
	{
		go = go ?? new GameObject (typeof(T).Name);
		go.SetActive (false);
		return go.AddComponent<T> ();
	}

	[Fact]
	public void CameraShakeDecaysAndReturnsHome ()
	{
		GameObject cam = new GameObject ("Camera");
		cam.transform.localPosition = new Vector3 (1, 2, -10);
		CameraShake shake = Make<CameraShake> (cam);
		shake.shakeAmount = 0.5f;
		shake.decreaseFactor = 2f;
		cam.SetActive (true);
		Constants.isShake = 1f;

		// The asserted count fits a drop of deltaTime times decreaseFactor: 1 − 0.25 × 2 = 0.5.
		EngineHost.Step (0.25f);
		Assert.Equal (0.5f, Constants.isShake);
		Assert.NotEqual (new Vector3 (1, 2, -10), cam.transform.localPosition);
		Vector3 d = cam.transform.localPosition - new Vector3 (1, 2, -10);
		// The offset from home must stay within shakeAmount, 0.5, so its squared length is at most
		// 0.25.
		Assert.True (d.x * d.x + d.y * d.y + d.z * d.z <= 0.25f);
		EngineHost.Run (0.5f, 0.25f);
		Assert.Equal (0f, Constants.isShake);
		Assert.Equal (new Vector3 (1, 2, -10), cam.transform.localPosition);
	}

	[Fact]
	public void CameraShakeMovesTheGivenCameraAndANegativeCountRestoresIt ()
	{
		GameObject cam = new GameObject ("Camera");
		cam.transform.localPosition = new Vector3 (0, 0, -10);
		CameraShake shake = Make<CameraShake> ();
		shake.camTransform = cam.transform;
		shake.shakeAmount = 1f;
		shake.gameObject.SetActive (true);

		Constants.isShake = 1f;
		EngineHost.Step (0.1f);
		Assert.NotEqual (new Vector3 (0, 0, -10), cam.transform.localPosition);
		// The shake moves camTransform, not its own object.
		Assert.Equal (Vector3.zero, shake.transform.localPosition);
		Assert.Equal (1f, Constants.isShake);
		// A negative count is expected to reset to zero and put the camera back.
		Constants.isShake = -3f;
		EngineHost.Step (0.1f);
		Assert.Equal (0f, Constants.isShake);
		Assert.Equal (new Vector3 (0, 0, -10), cam.transform.localPosition);
	}

	static ShowScoreText ScoreText ()
	{
		ShowScoreText score = Make<ShowScoreText> ();
		score.scoreText = score.gameObject.AddComponent<TextMesh> ();
		return score;
	}

	[Fact]
	public void ScoreTextShowsFloatsUpAndReturnsToThePool ()
	{
		new GameObject ("GameManager").AddComponent<GameManager> ();
		ShowScoreText score = ScoreText ();
		score.transform.position = new Vector3 (1, 2, 0);
		// The score is set before activation so the text already reads 150 when the object is
		// enabled.
		score._score = 150;
		score.gameObject.SetActive (true);
		Assert.Equal ("150", score.scoreText.text);
		Assert.Equal (new Vector3 (1, 2, 0), score.transform.position);
		EngineHost.Run (0.5f, 0.1f);
		Assert.True (score.gameObject.activeSelf);
		Assert.InRange (score.transform.position.y, 2.15f, 2.3f);
		EngineHost.Run (0.4f, 0.1f);
		// By 0.9 s the text has hidden itself, and New hands back this same instance, so the text
		// went back to the pool.
		Assert.False (score.gameObject.activeSelf);
		Assert.InRange (score.transform.position.y, 2.3f, 2.45f);
		Assert.Same (score, GameManager.Instance.scoreAddedPool.New ());
	}

	[Fact]
	public void ReusedScoreTextStartsOverAndOutlivesItsManager ()
	{
		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		ShowScoreText score = ScoreText ();
		score.gameObject.SetActive (true);
		EngineHost.Run (0.9f, 0.1f);

		score.SetInfo (20, new Vector3 (5, 5, 0));
		Assert.Equal ("20", score.scoreText.text);
		EngineHost.Run (0.5f, 0.1f);
		Assert.InRange (score.transform.position.y, 5.15f, 5.3f);
		// With the manager destroyed, the reused text still hides itself when its time runs out.
		Object.Destroy (manager.gameObject);
		EngineHost.Run (0.4f, 0.1f);
		Assert.False (score.gameObject.activeSelf);
	}

	[Fact]
	public void TrapLaserPulsesItsHeight ()
	{
		GameObject laser = new GameObject ("Laser");
		laser.AddComponent<TrapLaserAnim> ();

		// Three 0.4 s runs of 0.05 s frames: the height is near 0.63, then near 0.97, then near
		// 0.63 again, while x stays 1.
		EngineHost.Run (0.4f, 0.05f);
		Assert.InRange (laser.transform.localScale.y, 0.6f, 0.66f);
		EngineHost.Run (0.4f, 0.05f);
		Assert.InRange (laser.transform.localScale.y, 0.94f, 1f);
		EngineHost.Run (0.4f, 0.05f);
		Assert.InRange (laser.transform.localScale.y, 0.6f, 0.66f);
		Assert.Equal (1f, laser.transform.localScale.x);
	}

	[Fact]
	public void IphoneXRectAndScaleFollowTheScreen ()
	{
		IphoneXRect rect = Make<IphoneXRect> ();
		rect.Enable = true;
		rect.posType = IPX_POSTYPE.TPX_POSTYPE_TOP;
		rect.posOrigin = new Vector3 (10, -50, 0);
		rect.gameObject.SetActive (true);
		IphoneXScale scale = new GameObject ("Scale").AddComponent<IphoneXScale> ();
		RectTransform rt = rect.GetComponent<RectTransform> ();

		EngineHost.Step ();
		Assert.Equal (new Vector2 (10, -50), rt.anchoredPosition);
		Assert.Equal (0.4823f, scale.transform.localScale.x, 0.001f);
		// The next Step picks up the new resolution; the top offset falls from -50 to -171.8,
		// which is 121.8 lower.
		Screen.SetResolution (1125, 2436, true);
		EngineHost.Step ();
		Assert.Equal (-171.8f, rt.anchoredPosition.y, 0.001f);
		Assert.Equal (0.2925f, scale.transform.localScale.y, 0.001f);
		Screen.SetResolution (2436, 1125, true);
		EngineHost.Step ();
		Assert.Equal (0.7075f, scale.transform.localScale.z, 0.001f);
	}

	[Fact]
	public void IphoneXRectMovesUpFromTheBottomAndStaysWhenDisabled ()
	{
		Screen.SetResolution (1125, 2436, true);
		IphoneXRect rect = Make<IphoneXRect> ();
		rect.Enable = true;
		rect.posType = IPX_POSTYPE.TPX_POSTYPE_BOTTOM;
		rect.posOrigin = new Vector3 (0, 20, 0);
		rect.gameObject.SetActive (true);
		RectTransform rt = rect.GetComponent<RectTransform> ();

		EngineHost.Step ();
		// From the bottom the same 121.8 is added, so 20 becomes 141.8.
		Assert.Equal (141.8f, rt.anchoredPosition.y, 0.001f);
		// Once Enable is off, a resolution change no longer moves the rect.
		rect.Enable = false;
		Screen.SetResolution (1080, 1920, true);
		EngineHost.Step ();
		Assert.Equal (141.8f, rt.anchoredPosition.y, 0.001f);
	}

	[Fact]
	public void QuadScrollsWithLevelTimeAndWraps ()
	{
		QuadControl quad = Make<QuadControl> ();
		quad.speed = 0.4f;
		quad.gameObject.SetActive (true);
		// GetComponent returns the object's Renderer, making one if none exists, so the offsets
		// below are read from its shared material.
		Material material = quad.GetComponent<Renderer> ().sharedMaterial;

		EngineHost.Run (1f, 0.25f);
		Assert.Equal (0.4f, material.GetTextureOffset ("_MainTex").y, 0.0001f);
		// After 3 s the offset is 3 × 0.4 = 1.2, which wraps to 0.2.
		EngineHost.Run (2f, 0.25f);
		Assert.Equal (0.2f, material.GetTextureOffset ("_MainTex").y, 0.0001f);
		Assert.Equal (0f, material.GetTextureOffset ("_MainTex").x);
	}
}
