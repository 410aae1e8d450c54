using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class WidgetTests : MenuTest
{
	/// <summary>
	/// Adds the component while its object is inactive, so EngineHost.Fill runs before activation
	/// triggers Awake; the final Step lets Start-time code run before the test looks at it.
	/// </summary>
	static T Make<T> () where T : MonoBehaviour
	{
		GameObject go = new GameObject (typeof(T).Name);
		go.SetActive (false);
		T c = go.AddComponent<T> ();
		EngineHost.Fill (c);
		go.SetActive (true);
		EngineHost.Step ();
		return c;
	}

	[Fact]
	public void ControlPanelSitsOnTheStoredSide ()
	{
		PlayerPrefs.SetInt ("Control", 1);
		GameScript_ChangePositionItem left = Make<GameScript_ChangePositionItem> ();
		Assert.Same (left.leftPos, left.panelControl.parent);
		Assert.Equal (Vector2.zero, left.panelControl.anchoredPosition);
		// A stored 1 is kept as it is.
		Assert.Equal (1, PlayerPrefs.GetInt ("Control"));

		// Any other value means right, and is stored as 2.
		PlayerPrefs.SetInt ("Control", 0);
		GameScript_ChangePositionItem right = Make<GameScript_ChangePositionItem> ();
		Assert.Same (right.rightPos, right.panelControl.parent);
		Assert.Equal (2, PlayerPrefs.GetInt ("Control"));
	}

	[Fact]
	public void OneTimePurchaseButtonHidesOnceBought ()
	{
		OneTimePurchase_Script button = Make<OneTimePurchase_Script> ();
		Assert.True (button.gameObject.activeSelf);
		Constants.SetOneTimePurchase (1);
		// The button is only expected to hide after a further Step, not at the moment the flag is
		// set.
		EngineHost.Step ();
		Assert.False (button.gameObject.activeSelf);
	}

	[Fact]
	public void LikeAndFollowMarkersFollowTheFlags ()
	{
		TestLike like = Make<TestLike> ();
		Assert.True (like.crystal10_1.activeSelf);
		Assert.True (like.crystal10_2.activeSelf);
		PlayerPrefs.SetInt ("LikedFacebook", 1);
		// CheckLiked is called by hand each time so the markers re-read the flags.
		like.CheckLiked ();
		Assert.False (like.crystal10_1.activeSelf);
		Assert.True (like.crystal10_2.activeSelf);
		PlayerPrefs.SetInt ("FollowedTwitter", 1);
		like.CheckLiked ();
		Assert.False (like.crystal10_2.activeSelf);
	}

	[Fact]
	public void UpgradeBannerYesOpensTheItemsNoOnlyCloses ()
	{
		new GameObject ("Tutorial").AddComponent<TutorialController> ();
		UIUpgradeBannerControl banner = Make<UIUpgradeBannerControl> ();
		banner.no.onClick.Invoke ();
		Assert.False (banner.gameObject.activeSelf);
		Assert.False (banner.showItemPanel.activeSelf);

		// 'no' hid the banner, so it is shown again before trying 'yes'.
		banner.gameObject.SetActive (true);
		banner.yes.onClick.Invoke ();
		Assert.False (banner.gameObject.activeSelf);
		Assert.True (banner.showItemPanel.activeSelf);
	}

	// Runs the body with the local clock at the given hour, through a fixed-offset zone ("Etc/GMT-3" is UTC+3).
	static void AtLocalHour (int hour, Action body)
	{
		string tz = Environment.GetEnvironmentVariable ("TZ");
		// Hours from UTC to the wanted local hour, folded into 0..23: for hour 8 at 20 UTC, (8 -
		// 20) % 24 is -12, +24 is 12, % 24 gives 12.
		int offset = ((hour - DateTime.UtcNow.Hour) % 24 + 24) % 24;
		// Values above 14 become negative, keeping the offset within -9..14. For hour 18 at 2 UTC,
		// 16 becomes -8.
		offset = offset > 14 ? offset - 24 : offset;
		try {
			// Etc names flip the sign, so UTC+12 is "Etc/GMT-12" and UTC-8 is "Etc/GMT+8".
			Environment.SetEnvironmentVariable ("TZ", offset == 0 ? "Etc/GMT" : "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs (offset));
			// Clears the cached local zone so DateTime.Now picks up the new TZ. The finally block
			// puts back the old value and clears the cache again.
			TimeZoneInfo.ClearCachedData ();
			Assert.Equal (hour, DateTime.Now.Hour);
			body ();
		} finally {
			Environment.SetEnvironmentVariable ("TZ", tz);
			TimeZoneInfo.ClearCachedData ();
		}
	}

	static int[] Cards ()
	{
		// One count per plane index 0 to 11.
		return Enumerable.Range (0, 12).Select (Constants.GetCardCollectPlane).ToArray ();
	}

	[Fact]
	public void MorningGivesOneDroppablePlaneTenCardsOnce ()
	{
		AtLocalHour (8, () => {
			GameScene scene = Build ();
			// No cards are expected by 1.9 s but all ten by 2.1 s, so the grant lands between the
			// two.
			EngineHost.Run (1.9f);
			Assert.Equal (0, Cards ().Sum ());
			EngineHost.Run (0.2f);
			int[] cards = Cards ();
			int plane = Array.FindIndex (cards, c => c > 0);
			Assert.Contains (plane, new[] { 1, 4 });
			Assert.Equal (10, cards.Sum ());
			Assert.Contains ("10 " + LoadJsonUpgrade.instance.namePlane [plane] + " cards", scene.Get<DialogSocial> ().txtDialog.text);
			Assert.Equal (1, Constants.GetReceiveCard1 ());

			// Rebuilding after Reset must leave the counts unchanged and open no dialog, so the
			// morning grant is given only once.
			EngineHost.Reset ();
			scene = Build ();
			EngineHost.Run (3f);
			Assert.Equal (cards, Cards ());
			Assert.False (scene.Get<DialogSocial> ().panelDialog.activeSelf);
		});
	}

	[Fact]
	public void NoonGivesNothingAndEveningGivesFifteenFromTheReachedStage ()
	{
		// With ten levels done, the evening grant is expected on plane 2, 9 or 11.
		Constants.SetLevelCompleted (10);
		AtLocalHour (12, () => {
			Build ();
			EngineHost.Run (3f);
		});
		Assert.Equal (0, Cards ().Sum ());
		EngineHost.Reset ();
		AtLocalHour (18, () => {
			Build ();
			EngineHost.Run (3f);
		});
		int[] cards = Cards ();
		Assert.Equal (15, cards.Sum ());
		Assert.Contains (Array.FindIndex (cards, c => c > 0), new[] { 2, 9, 11 });
		Assert.Equal (1, Constants.GetReceiveCard2 ());
		// The evening grant sets the second flag and leaves the morning one at 0.
		Assert.Equal (0, Constants.GetReceiveCard1 ());
	}

	[Fact]
	public void BadgeCountsDoneAndClaimableAchievements ()
	{
		GameScene scene = Build ();
		MenuEventListener menu = scene.Get<MenuEventListener> ();
		// Achievements 2, 5 and 9 are done and 2, 5 and 7 are claimable. Only 2 and 5 are both,
		// which gives a badge of "2".
		Constants.SaveAchievement1 (2);
		Constants.SaveAchievement1 (5);
		Constants.SaveAchievement1 (9);
		foreach (int n in new[] { 2, 5, 7 }) {
			PlayerPrefs.SetInt ("claim" + n, 1);
		}

		menu.CheckNotifiAchievement ();
		Assert.True (menu.indexNotification.gameObject.activeSelf);
		Assert.Equal ("2", menu.indexNotification.text);
		// With no done achievement left claimable, the badge hides.
		PlayerPrefs.SetInt ("claim2", 0);
		PlayerPrefs.SetInt ("claim5", 0);
		menu.CheckNotifiAchievement ();
		Assert.False (menu.indexNotification.gameObject.activeSelf);
	}
}
