/*
 * Drives the main menu scene: it wires every menu button, loads cached player values from
 * Constants into static holders and text, and switches between the plane showcase, upgrade, shop
 * and spin-wheel canvases. Awake sets the singleton, caches components, registers click handlers
 * and fills the caches, and Start then registers save-data callbacks, starts timed rewards and
 * picks which canvas opens. Most flows read the selected plane from Constants.currentPlane, a
 * 1-based number turned into 0-based indices for the lock, card, level and rank stores.
 * CheckActive and CheckItemContent redraw the lock state, card counter and rank badge after any
 * change. Back2Click closes whichever overlay is open, in a fixed priority order.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using com.miralio.sdkminigame;
using Newtonsoft.Json.Linq;

#endregion

public class MenuEventListener : MonoBehaviour
{
	/// <summary>
	/// Singleton set in Awake; other scripts and the save callbacks reach the menu through it.
	/// </summary>
	public static MenuEventListener instance;
	public Button fight;
	public Button buyPlane;
	public Button back;
	public Button coinBtn;
	public Button crystalBtn;
	public Button energyBtn;
	public Button btnSetting;
	public Button btnMoreGame;
	public Button onlineGift;
	public Button RankingButton;
	public Button achivementButton;
	public Button ShareButton;
	public Button upgrade;
	public Button itemShop;
	public Button btnLevelOffer;
	public Button btnMarket;
	public Button restorePurchase;
	public Button hackGold;
	public Button hackLevel;
	public Button spinWheel;
	public GameObject[] mainUpdate;
	public ShowPlaneAnim[] mainObject;
	public GameObject[] mainSpaceShip;
	public GameObject[] spSpaceShip1;
	public GameObject[] spSpaceShip2;
	public Text txtCoin;
	public Text txtCrystal;
	public Text txtEnergy;
	public Text txtCounter;
	public Sprite btnEnable;
	public Sprite btnDisable;
	public GameObject upgradeExplosion;
	public Text timeCountVip;
	public GameObject NamePlane;
	public Text txtCardRequire;
	public Text txtTier;
	public Image imgCard;
	public List<GameObject> listRank;
	public List<Sprite> listSpriteCard;
	public GameObject panelUpgradeRank;
	public GameObject cardRequire;
	Text txtNamePlane;
	public GameObject showCanvas;
	public GameObject itemCanvas;
	public GameObject archiementPanel;
	public GameObject slideCanvas;
	public GameObject fx;
	public GameObject LastCanvas;
	public GameObject LastUpgradeCanvas;
	public GameObject posMainSelected;
	public GameObject canvasTop;
	public GameObject spinWheelObject;
	public Button btnInfo;
	public GameObject panelInfo;
	public GameObject canvasInfo;
	public GameObject panelSetting;
	public GameObject panelSkipTime;
	public DailyMission dailyMissionPanel;
	public GameObject dailyOfferPanel;
	public GameObject dailyRewardPanel;
	public GameObject boxPanel;
	public GameObject marketPanel;
	Animator animTextName;
	/// <summary>
	/// Tap counter shared by HackGold and HackLevelFull, so presses on either button add up; it is
	/// reset to 0 in Start.
	/// </summary>
	int count;
	/// <summary>
	/// True while the gold or crystal shop list is shown; Back2Click and the close buttons use it
	/// to slide the lists back.
	/// </summary>
	public bool isShowPopupItem;
	AudioSource audioSource;
	public GameObject lockPlane;
	public GameObject buyBtn;
	public Text costPlane;
	/// <summary>
	/// Set when the item shop canvas opens from ItemClick; Back2Click needs it to leave the shop
	/// instead of another overlay.
	/// </summary>
	public bool isShopClick;
	public GameObject popupUnlockPlane;
	public Text txtContentUnlock;
	public Text txtDetailUnlock;
	public Button btnUnlock;
	Image imgUnlock;
	public Button btnClockUnlock;
	public GameObject popupNotiLock;
	public Text txtNotiLock;
	public GameObject popupBuyPlane;
	public GameObject popupNotEnoughBuy;
	public GameObject popupSuccess10;
	public Text txtPopupNotBuy;
	public GameObject groupWaitUpgrade;
	int countNotification;
	public Text indexNotification;
	/// <summary>
	/// True while the upgrade canvas is the base view, so leaving the shop returns to upgrade
	/// rather than to the showcase.
	/// </summary>
	bool isUpgradeOpen;
	CultureInfo cultures;
	public Image imgUpgrade;
	public GameObject rewardPanelDaily;
	public GameObject quitPanel;
	public Button yesQuit;
	public Button noQuit;

	public GameObject panelOnlineGift;
	public Text txtTimeGift;
	public Text txtTimeSpin;
	public Text txtIndexSpin;
	public GameObject iconTimeSpin;

	public GameObject panelQuestDaily;
	public GameObject panelInviteRandom;
	public GameObject popupRecommend;
	public GameObject popupConfirmSpin;
	public Text txtContentInvite;
	public Text txtContentVideo;

	public GameObject iconEnergy;

	public GameObject panelTurn;

	public GameObject luckyWheel;

	public Text txtTurn;

	public bool isWatchVideo;

	/// <summary>
	/// True while the spin wheel is open; ShowRecommend, GoldClick and CrystalClick do nothing
	/// while it is set.
	/// </summary>
	public bool isShowSpin;

	/// <summary>
	/// One Spine animator per plane (12 each) for the main ship and its two support ships;
	/// CheckSpaceShip turns on only the selected plane's three.
	/// </summary>
	SkeletonAnimator[] skeletonMain;
	SkeletonAnimator[] skeletonSP1;
	SkeletonAnimator[] skeletonSP2;
	StringBuilder strBuilder;
	bool isBackClick;

	public GameObject panelUpgradeItem;

	public GameObject popupGetPlane;

	public GameObject popupLoadSaved;
	public GameObject popUpConflict;
	public Button btnLoadSaved;
	public Button btnCancelLoad;

	/// <summary>
	/// Other scripts can set this; while true the settings, leaderboard, daily offer and screenshot
	/// actions do nothing, and Back2Click will not close the spin wheel.
	/// </summary>
	public bool isClick;

	Color colorUpgrade1, colorUpgrade04, colorNotiLock1, colorNotiLock2;

	public GameObject btnRestorePlane;
	public Text costBuyThunder;
	public GameObject panelFirstIAP;
	public GameObject panelBuyVip;

	public GameObject newPlanePromotionPanel;
	public ScrollSnapRect planeScroller;
	public GameObject bgShop;
	public GameObject listGold;
	public GameObject listCrystal;
	Animator animListGold;
	Animator animListCrystal;
	public GameObject popupNotEnough;
	public Button btnCloseGold, btnCloseCrytal;
	public Text txtPriceEnergy;
	public Sprite enableBtnEnegry;
	public Sprite disableBtnEnegry;
	public Image btnEnegry;
	public GameObject panelKyNiem;
	/// <summary>
	/// Hidden tap counter for panelKyNiem; ClickKyNiem opens the panel on the fifth tap.
	/// </summary>
	int countKyNiem;

	public GameObject tabMissile;

	public GameObject btnUpgradeItem;
	public GameObject btnCloseInfo;
	public GameObject btnUpgradeGold;

	public GameObject btnBox;
	public GameObject btnOpenBoxFree;
	public GameObject btnOpenBoxFree2;
	public GameObject btnAcceptBox;
	public GameObject btnCloseBox;

	public GameObject cardRewardBox;

	#region FUNC

	/// <summary>
	/// Runs on every focus change and does nothing.
	/// </summary>
	void OnApplicationFocus(bool isFocus)
	{
	}

	/// <summary>
	/// Order matters here: components and arrays are cached and the singleton set before UpdateText
	/// and CheckItemContent run, since those use txtNamePlane and the cached values.
	/// </summary>
	void Awake ()
	{
		animListGold = listGold.GetComponent<Animator> ();
		animListCrystal = listCrystal.GetComponent<Animator> ();
		colorUpgrade1 = new Color (1, 1, 1, 1);
		colorUpgrade04 = new Color (1, 1, 1, 0.4f);
		colorNotiLock1 = new Color (247f, 255f, 0f, 1);
		colorNotiLock2 = new Color (255f, 0f, 0f, 1);
		isClick = false;
		// Load and cancel buttons of the saved-game prompt that GetAllSaveGameCallback and
		// OpenLoadGame show.
		btnLoadSaved.onClick.AddListener (() => {
			LoadSaved ();
		});
		btnCancelLoad.onClick.AddListener (() => {
			CancelLoad ();
		});

		costBuyThunder.text = InAppPurchaseController.instance.textThunder;

		isWatchVideo = false;

		// If audio was left paused but the stored sound setting is 1, resume it so the menu plays
		// sound.
		if (AudioListener.pause) {
			if (PlayerPrefs.GetInt ("sound") == 1) {
				AudioListener.pause = false;
			}
		}
		imgUnlock = btnUnlock.GetComponent<Image> ();
		strBuilder = new StringBuilder ();
		// The three ship arrays must hold at least 12 entries each, one per plane, or this loop
		// throws.
		skeletonMain = new SkeletonAnimator [12];
		skeletonSP1 = new SkeletonAnimator[12];
		skeletonSP2 = new SkeletonAnimator[12];
		for (int i = 0; i < 12; i++) {
			skeletonMain [i] = mainSpaceShip [i].GetComponent<SkeletonAnimator> ();
			skeletonSP1 [i] = spSpaceShip1 [i].GetComponent<SkeletonAnimator> ();
			skeletonSP2 [i] = spSpaceShip2 [i].GetComponent<SkeletonAnimator> ();
		}
		cultures = CultureInfo.CreateSpecificCulture ("el-GR");

		slideCanvas.SetActive (true);
		instance = this;
		fight.onClick.AddListener (FightClick);
		buyPlane.onClick.AddListener (BuyPlaneClick);
		back.onClick.AddListener (Back2Click);
		upgrade.onClick.AddListener (UpgradeClick);
		btnInfo.onClick.AddListener (ShowInfo);
		itemShop.onClick.AddListener (ItemClick);
		spinWheel.onClick.AddListener (ShowSpinWheel);
		btnMarket.onClick.AddListener (ClickMarket);
		// The energy button opens the recommend popup set to energy, which shows the current
		// crystal price for 100 energy.
		energyBtn.onClick.AddListener (() => {
			ShowRecommend (RewardedAdsType.ENERGY);
		});
		coinBtn.onClick.AddListener (GoldClick);
		crystalBtn.onClick.AddListener (CrystalClick);
		btnCloseGold.onClick.AddListener (CloseGoldClick);
		btnCloseCrytal.onClick.AddListener (ColseCrystalClick);
		hackGold.onClick.AddListener (() => {
			HackGold ();
		});
		hackLevel.onClick.AddListener (() => {
			HackLevelFull ();
		});
		btnSetting.onClick.AddListener (ShowSetting);
		btnClockUnlock.onClick.AddListener (ClosePopupUnlock);
		btnUnlock.onClick.AddListener (UnlockClick);
		yesQuit.onClick.AddListener (YesClick);
		noQuit.onClick.AddListener (NoClick);
		#region LoadData
		// Copy stored gold, crystal, energy, item levels and click totals into the static holders
		// the rest of the menu reads.
		Constants.lastCoin.Value = Constants.GetGold ();
		Constants.lastCrystal.Value = Constants.GetCrystal ();
		Constants.energyToPlay.Value = Constants.GetEnergy ();
		Constants.levelMissile.Value = Constants.GetLevelMissile ();
		Constants.levelSupport.Value = Constants.GetLevelSupport ();
		Constants.levelShield.Value = Constants.GetLevelShield ();
		Constants.countSpin = Constants.GetCountSpin ();
		Constants.totalRocketClick.Value = Constants.GetRocket ();
		Constants.totalSupportClick.Value = Constants.GetSupport ();
		Constants.totalShieldClick.Value = Constants.GetShield ();
		#endregion
		txtNamePlane = NamePlane.GetComponent<Text> ();
		UpdateText ();
		UpdateTxtCounter (0);
		UpdateTextSpin ();
		// When PlaneFull is set, all 12 planes are marked unlocked before the first lock check.
		if (Constants.PlaneFull) {
			for (int i = 0; i < 12; i++) {
				Constants.SetLockPlane (i, 1);
			}
		}
		// The restore-purchase button is shown only on iPhone builds.
		restorePurchase.gameObject.SetActive (Application.platform == RuntimePlatform.IPhonePlayer);
		LoadJson.instance.LoadJsonDataLevelNew (2);
		if (DailyRewardController.instance != null) {
			DailyRewardController.instance.ShowDailyOffer ();
		}
	}

	/// <summary>
	/// Each call counts one tap; on the fifth the panel opens and the counter returns to 0, so
	/// every five taps open it again.
	/// </summary>
	public void ClickKyNiem ()
	{
		countKyNiem++;
		if (countKyNiem >= 5) {
			panelKyNiem.SetActive (true);
			countKyNiem = 0;
		}
	}

	public void CloseKyNiem ()
	{
		panelKyNiem.SetActive (false);
	}

	private void OnDestroy ()
	{
		SocialController.instance.checkActiveSceneGift = false;
	}

	/// <summary>
	/// id is the 1-based plane number, so the stored lock flag is read at id-1. Planes 1 and 2 (id
	/// &lt; 2 and id-1 = 0 branches aside) are handled as unlocked here: the id &lt; 2 case always
	/// shows Fight. For a locked plane the buy button replaces Fight and the upgrade icon dims to
	/// 40% alpha.
	/// </summary>
	public void CheckLockPlane (int id)
	{
		lockPlane.SetActive (false);
		// Note id >= 2 still reads GetLockPlane(id - 1); for id 2 that is index 1, the plane's own
		// flag.
		if (id >= 2) { 
			if (Constants.GetLockPlane (id - 1) == 0) {
				// Planes whose detail entry is "iap" are sold for money; only plane 11 gets a
				// price label, no card counter and a restore button. Any other detail shows
				// "UNLOCK", paid with cards.
				if (string.Equals (LoadJsonUpgrade.instance.detail [id - 1], "iap")) {
					if (id == 11) {
						costPlane.text = InAppPurchaseController.instance.textPhoenixPlane;
						cardRequire.SetActive (false);
						btnRestorePlane.SetActive (true);
					}
				} else {
					costPlane.text = "UNLOCK";
				}
				lockPlane.SetActive (true);
				buyPlane.gameObject.SetActive (true);
				buyBtn.SetActive (true);
				fight.gameObject.SetActive (false);
				imgUpgrade.color = colorUpgrade04;
				// The card counter is shown for every locked plane except plane 11.
				if (id != 11) {
					cardRequire.SetActive (true);
					CheckItemContent ();
				}

			} else {
				// For an unlocked plane the card counter is turned back on if a previous plane 11
				// view hid it, then refreshed.
				if (!cardRequire.activeInHierarchy) {
					cardRequire.SetActive (true);
					CheckItemContent ();
				}
				lockPlane.SetActive (false);				
				buyPlane.gameObject.SetActive (false);
				buyBtn.SetActive (false);
				fight.gameObject.SetActive (true);
				imgUpgrade.color = colorUpgrade1;
			}
		} else if (id < 2) {
			if (!cardRequire.activeInHierarchy) {
				cardRequire.SetActive (true);
				CheckItemContent ();
			}
			lockPlane.SetActive (false);			
			buyPlane.gameObject.SetActive (false);
			buyBtn.SetActive (false);
			fight.gameObject.SetActive (true);
			imgUpgrade.color = colorUpgrade1;
		}
	}

	/// <summary>
	/// Each time the menu becomes active it flags the scene for gifts, shows the banner ad and
	/// shows both shop lists.
	/// </summary>
	void OnEnable ()
	{
		if (SocialController.instance != null) {
			SocialController.instance.checkActiveSceneGift = true;
		}
		AdmobController.instance.ShowBanner ();
		listGold.SetActive (true);
		listCrystal.SetActive (true);
	}

	void OnDisable ()
	{
		SocialController.instance.checkActiveSceneGift = false;
		AdmobController.instance.HideBanner ();
	}

	/// <summary>
	/// Two seconds after Start, grants a daily card bonus: 10 cards between 7:00 and 10:59, 15
	/// between 17:00 and 19:59, each once while its stored flag is 0. The plane is picked at random
	/// among those with a non-zero drop entry for the player's current stage.
	/// </summary>
	IEnumerator WaitReceiveCard ()
	{
		yield return new WaitForSeconds (2f);
		if (DateTime.Now.Hour >= 7 && DateTime.Now.Hour < 11) {
			if (Constants.GetReceiveCard1 () == 0) {
				List<int> randomList = new List<int> ();
				for (int i = 0; i < 12; i++) {
					// With more than one completed level the stage row is levelCompleted-1;
					// otherwise row 1 is used. Example: levelCompleted 5 picks stageList[4].
					if (Constants.GetLevelCompleted () > 1) {
						if (LoadJson.instance.dropCard.stageList [Constants.GetLevelCompleted () - 1].dropCard [i] != 0) {
							randomList.Add (i);
						}
					} else {
						if (LoadJson.instance.dropCard.stageList [1].dropCard [i] != 0) {
							randomList.Add (i);
						}
					}
				}
				// Random.Range with int bounds excludes the upper bound, so any index of
				// randomList can be chosen.
				int random = randomList [UnityEngine.Random.Range (0, randomList.Count)];
				int cardCount = Constants.GetCardCollectPlane (random) + 10;
				Constants.SetCardCollectPlane (random, cardCount);
				DialogSocial.instance.ShowDialog ("[7h-10h] Receiced 10 " + LoadJsonUpgrade.instance.namePlane [random] + " cards successful!");
				CheckItemContent ();
				// The flag is set after granting so the same window pays out only once until it is
				// cleared elsewhere.
				Constants.SetReceiveCard1 (1);
			}
		} else if (DateTime.Now.Hour >= 17 && DateTime.Now.Hour < 20) {
			if (Constants.GetReceiveCard2 () == 0) {
				List<int> randomList = new List<int> ();
				for (int i = 0; i < 12; i++) {
					if (Constants.GetLevelCompleted () > 1) {
						if (LoadJson.instance.dropCard.stageList [Constants.GetLevelCompleted () - 1].dropCard [i] != 0) {
							randomList.Add (i);
						}
					} else {
						if (LoadJson.instance.dropCard.stageList [1].dropCard [i] != 0) {
							randomList.Add (i);
						}
					}
				}
				int random = randomList [UnityEngine.Random.Range (0, randomList.Count)];
				int cardCount = Constants.GetCardCollectPlane (random) + 15;
				Constants.SetCardCollectPlane (random, cardCount);
				DialogSocial.instance.ShowDialog ("[17h-19h] Receiced 15 " + LoadJsonUpgrade.instance.namePlane [random] + " cards successful!");
				CheckItemContent ();
				Constants.SetReceiveCard2 (1);
			}
		}
	}

	/// <summary>
	/// Runs after Awake, so the singleton and cached values are ready. Registers the save
	/// callbacks, starts the card reward, syncs the high score and decides whether the menu opens
	/// on the showcase or the upgrade canvas.
	/// </summary>
	void Start ()
	{
		Singleton<DataManager>.Instance.PlayerDataManager.RegisterListener (OnLoad, OnSave, OnDataConflict);
		Constants.loseCount = 0;
		LoadMoreGame ();
		StartCoroutine (WaitReceiveCard ());
		// The stored total high score becomes the larger of the local value and the social best
		// score. Example: local 800, remote 950 stores 950.
		if (Constants.GetTotalHighScore () > SocialController.instance.GetBestScoreReal ()) {
			Constants.SetTotalHighScore (Constants.GetTotalHighScore ());
		} else {
			Constants.SetTotalHighScore (SocialController.instance.GetBestScoreReal ());
		}
		StartCoroutine (SocialController.instance.SendGiftStart ());
		SDKManager.instance.LogScreenGoogleAnalytics ("Go Main Menu");

		RankingButton.onClick.AddListener (ShowLeaderboards);
		achivementButton.onClick.AddListener (ShowAchievement);
		ShareButton.onClick.AddListener (() => {
			SocialController.instance.ChoseShare ();
		});
		count = 0;
		audioSource = GetComponent<AudioSource> ();
		isShowPopupItem = false;
		CheckActive ();
		// Constants.isShowUpgrade asks to reopen on the upgrade canvas; it is cleared here so the
		// request applies once.
		if (!Constants.isShowUpgrade) {
			showCanvas.SetActive (true);
			itemCanvas.SetActive (false);
		} else {
			SDKManager.instance.LogScreenGoogleAnalytics ("Go Upgrade");
			LastUpgradeCanvas.SetActive (true);
			itemCanvas.SetActive (false);
			showCanvas.SetActive (false);
			LastCanvas.SetActive (false);
			UIUpgradeControl.instance.SetAnimationMain ();
			IndexPlaneUpdate.instance.SetInfoIndex ();
			itemShop.gameObject.SetActive (false);
			isUpgradeOpen = true;
			Constants.isShowUpgrade = false;
		}
		// The first tutorial check runs only while at most one level is completed; the later
		// tutorial checks run every time.
		if (Constants.GetLevelCompleted () <= 1) {
			TutorialController.instance.CheckTutorial ();
		}
		UITutorialController.instance.GetObjectTutorial ();
		TutorialController.instance.CheckTutorialLevel3 ();
		TutorialController.instance.CheckTutorialLevel4 ();
		TutorialController.instance.CheckTutorialOpenBox ();
		TutorialController.instance.CheckTutorialFirst ();
	}
	// true = show
	bool CheckShowInterstitalAds ()
	{
		// Counts menu visits. The first visit returns false; after that only visits 2, 6, 10 and
		// so on (count mod 4 equals 2) go on.
		Constants.goToMainMenuSceneTime++;
		if (Constants.goToMainMenuSceneTime <= 1) {
			return false;
		}
		if (Constants.goToMainMenuSceneTime % 4 == 2) {
			// Draws 1 to 100: 1-39 tries choice order 1,2,3, 40-69 tries 2,1,3 and 70-100 tries
			// 3,1,2.
			int randchoice = UnityEngine.Random.Range (1, 101);
			if (randchoice < 40) {
				return TryToshowAds (1, 2, 3);
			} else if (randchoice < 70) {
				return TryToshowAds (2, 1, 3);
			} else {
				return TryToshowAds (3, 1, 2);
			}
		} else {
			return false;
		}
	}

	bool TryToshowAds (int firstChoice, int secondChoice, int thirdChoice)
	{
		// Returns true for any arguments.
		return true;
	}

		/// <summary>
		/// Counts achievements, out of 13, whose progress equals the required value and whose
		/// PlayerPrefs key "claim"+number is 1, and shows that count as a badge, or hides the badge
		/// when it is 0.
		/// </summary>
		public void CheckNotifiAchievement ()
	{
		Constants.countNotifiAchievement = 0;
		for (int i = 1; i <= 13; i++) {
			// Achievements are numbered from 1 in the PlayerPrefs key but stored 0-based, hence
			// i-1 for the progress and the table.
			if (Constants.GetAchievementProcess (i - 1) == LoadJsonAchievement.instance.archiement.archiement [i - 1].require && PlayerPrefs.GetInt ("claim" + i) == 1) {
				Constants.countNotifiAchievement++;
			}
		}
		if (Constants.countNotifiAchievement >= 1) {
			indexNotification.gameObject.SetActive (true);
			indexNotification.text = Constants.countNotifiAchievement.ToString ();
		} else {
			indexNotification.gameObject.SetActive (false);
		}
	}

	void ShowSetting ()
	{
		if (!isClick) {
			panelSetting.SetActive (true);
		}
	}

	public void ClickMoreGame ()
	{
	}

	void LoadMoreGame ()
	{
	}

	void ShowInfo ()
	{
		// The info panel opens only when the level offer panel is closed.
		if (!SocialController.instance.uiLevelOffer.panelLeveOffer.activeInHierarchy) {
			panelInfo.SetActive (true);
			TutorialController.instance.CheckTutorialLevel3 ();
		}
	}

	/// <summary>
	/// Acts as a toggle: opening hides the showcase and shop button and shows the wheel; pressing
	/// again while open asks the wheel to cancel.
	/// </summary>
	void ShowSpinWheel ()
	{
		if (!spinWheelObject.activeInHierarchy) {
			isShowSpin = true;
			luckyWheel.SetActive (true);
			itemShop.gameObject.SetActive (false);
			panelTurn.SetActive (true);
			showCanvas.SetActive (false);
			LastCanvas.SetActive (false);
			spinWheelObject.SetActive (true);
		} else {
			SpinWheel.instance.SpinCancel ();
		}
	}

	void ClickMarket ()
	{
		marketPanel.SetActive (true);
	}

	void ClickDailyOffer ()
	{
		if (!isClick) {
			PopupOfferController.instance.ShowOffer ();
		}
	}

	void ShowAchievement ()
	{
		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();
		}
	}

	/// <summary>
	/// If the player is not signed in it tries to authenticate first and opens the leaderboard only
	/// on success.
	/// </summary>
	void ShowLeaderboards ()
	{
		if (!isClick) {
			if (Social.localUser.authenticated) {
				SDKManager.instance.LogScreenGoogleAnalytics ("View Leaderboard");
				Social.ShowLeaderboardUI ();
			} else {
				Social.localUser.Authenticate ((bool isSuccess) => {  
					if (isSuccess) {
						Social.ShowLeaderboardUI ();
					}
				});
			}
		}
	}

	/// <summary>
	/// From the third tap (counted with HackLevelFull) each tap sets gold and crystal to 1000000
	/// and energy to 1000, then refreshes the cached holders and labels.
	/// </summary>
	void HackGold ()
	{
		count++;
		if (count >= 3) {
			Constants.SetGold (1000000);
			Constants.lastCoin.Value = Constants.GetGold ();
			Constants.SetCrystal (1000000);
			Constants.lastCrystal.Value = Constants.GetCrystal ();
			Constants.SetEnergy (1000);
			Constants.energyToPlay.Value = Constants.GetEnergy ();
			UpdateText ();
		}
	}

	/// <summary>
	/// From the third tap (counted with HackGold) marks all 60 levels with 3 stars and sets the
	/// completed level to 59; the SetLevelCompleted call repeats with the same value on each loop
	/// pass.
	/// </summary>
	void HackLevelFull ()
	{
		count++;
		if (count >= 3) {
			Constants.LevelFull = true;
			for (int i = 0; i < 60; i++) {
				Constants.SetLevelCompleted (59);
				Constants.SetLevelStar (i, 3);
			}
		}
	}

	/// <summary>
	/// Full redraw of the showcase for the selected plane: lock and buy buttons, index info, active
	/// ship animators and card counter. The name object is turned off and on again around the
	/// update.
	/// </summary>
	public void CheckActive ()
	{
		isWatchVideo = false;
		CheckLockPlane (Constants.currentPlane.Value);
		IndexPlane.instance.SetInfoIndex ();
		NamePlane.SetActive (false);
		CheckSpaceShip ((int)Constants.currentPlane);
		CheckItemContent ();
		NamePlane.SetActive (true);
	}

	/// <summary>
	/// index is the 1-based plane number; all 36 animators are disabled first so only the selected
	/// plane's three stay enabled. Example: plane 3 enables entry 2 in each array.
	/// </summary>
	void CheckSpaceShip (int index)
	{
		for (int i = 0; i < 12; i++) {
			skeletonMain [i].enabled = false;
			skeletonSP1 [i].enabled = false;
			skeletonSP2 [i].enabled = false;
		}
		skeletonMain [index - 1].enabled = true;
		skeletonSP1 [index - 1].enabled = true;
		skeletonSP2 [index - 1].enabled = true;
	}

	/// <summary>
	/// Opens the item shop full screen and hides the other canvases; the top tab is set to energy.
	/// Back2Click closes it through isShopClick.
	/// </summary>
	public void ItemClick ()
	{
		SDKManager.instance.LogScreenGoogleAnalytics ("Go Shop");
		isShopClick = true;
		LastCanvas.SetActive (false);
		showCanvas.SetActive (false);
		LastUpgradeCanvas.SetActive (false);
		itemCanvas.SetActive (true);
		itemShop.gameObject.SetActive (false);
		Constants.TypeTabTop = RewardedAdsType.ENERGY;
	}

	/// <summary>
	/// Fills the recommend popup for the chosen reward type and opens it, unless the spin wheel is
	/// open.
	/// </summary>
	void ShowRecommend (RewardedAdsType type)
	{
		if (!isShowSpin) {
			switch (type) {
			case RewardedAdsType.GOLD:
				Constants.TypeTabTop = type;
				txtContentInvite.text = "Receive 500 gold";
				txtContentVideo.text = "Receive gold";
				iconEnergy.SetActive (false);
				break;
			case RewardedAdsType.CRYSTAL:
				Constants.TypeTabTop = type;
				txtContentInvite.text = "Receive 5 crystals";
				txtContentVideo.text = "Receive crystals";
				iconEnergy.SetActive (false);
				break;
			case RewardedAdsType.ENERGY:
				Constants.TypeTabTop = type;
				// Energy price in crystals rises with the stored purchase count: 0-1 costs 10, 2-5
				// costs 20, 6-9 costs 40 and 10 or more costs 60. Example: after 3 purchases the
				// label shows 20.
				int countBuyEnergy = PlayerPrefs.GetInt ("NumberBuyEnergy");
				if (countBuyEnergy < 2) {
					txtPriceEnergy.text = "10";
				} else if (countBuyEnergy >= 2 && countBuyEnergy < 6) {
					txtPriceEnergy.text = "20";
				} else if (countBuyEnergy >= 6 && countBuyEnergy < 10) {
					txtPriceEnergy.text = "40";
				} else {
					txtPriceEnergy.text = "60";
				}
				break;
			}
			popupRecommend.SetActive (true);
		}
	}

	public void ClickBox ()
	{
		if (TutorialController.instance.isTutorialBox) {
			TutorialController.instance.CheckTutorialOpenBox ();
		}
		boxPanel.SetActive (true);
	}

	/// <summary>
	/// Starts a stage only when the level offer panel is closed. The selected plane's attack,
	/// defend and energy are looked up by its stored level and kept in Constants before the scene
	/// changes.
	/// </summary>
	void FightClick ()
	{
		if (!SocialController.instance.uiLevelOffer.panelLeveOffer.activeInHierarchy) {
			if (TutorialController.instance.isTutorialLevel3 || TutorialController.instance.isTutorialLevel4) {
				TutorialController.instance.CheckTutorialLevel3 ();
				TutorialController.instance.CheckTutorialLevel4 ();
			}
			int indexLevelPlane = Constants.GetLevelPlane ((int)Constants.currentPlane - 1);
			Constants.attackPlane.Value = LoadJsonUpgrade.instance.GetAttackPlaneByLevel (indexLevelPlane);
			Constants.defendPlane.Value = LoadJsonUpgrade.instance.GetDefendPlaneByLevel (indexLevelPlane);
			Constants.energyPlane.Value = LoadJsonUpgrade.instance.GetEnergyPlaneByLevel (indexLevelPlane);
			isBackClick = true;
			LoadingScreen.SCENE = "SelectLevel";
			// Uses the fading transition when one exists; otherwise it loads the Loading scene,
			// which reads LoadingScreen.SCENE to continue.
			if (SceneFading.Instance != null) {
				SceneFading.Instance.LoadLevel ("SelectLevel");
			}
			else {
			LoadingScreen.SCENE = "SelectLevel";
			SceneManager.LoadScene ("Loading");
			}
		}
	}

	/// <summary>
	/// Money-priced planes go to the store (only plane 11 has a purchase call here). Other planes
	/// unlock when the collected cards reach the requirement of the plane's current rank, and the
	/// requirement is spent. Example: 30 cards against 20 needed unlocks the plane and leaves 10.
	/// </summary>
	public void BuyPlaneClick ()
	{
		if (string.Equals (LoadJsonUpgrade.instance.detail [Constants.currentPlane.Value - 1], "iap")) {
			if (Constants.currentPlane.Value == 11) {
				InAppPurchaseController.instance.BuyPhoenixPlane ();
			}
		} else {
			if (Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1) >= LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1))) {
				Constants.SetLockPlane (Constants.currentPlane.Value - 1, 1);
				int cardLeft = Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1) - LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1));
				Constants.SetCardCollectPlane (Constants.currentPlane.Value - 1, cardLeft);
				CheckActive ();
				DialogSocial.instance.ShowDialog ("Unlock spacecraft successful!");
				// The rank panel shows card counts too, so it is refreshed if open.
				if (panelUpgradeRank.activeInHierarchy) {
					UpgradeRankController.instance.SetInfo ();
				}
			} else {
				DialogSocial.instance.ShowDialog ("Not enough card to unlock!");
			}
		}
	}

	public void CaptureScreen ()
	{
		if (!isClick) {
			Constants.isShareFromCaptureScreenShot = true;
		}
	}

	/// <summary>
	/// Confirms buying the selected plane with in-game currency: unlocks it, subtracts its cost in
	/// gold or crystal according to its detail entry and redraws.
	/// </summary>
	public void YesBuy ()
	{
		Constants.SetLockPlane (Constants.currentPlane.Value - 1, 1);
		popupBuyPlane.SetActive (false);
		Constants.GetStar ();
		if (LoadJsonUpgrade.instance.detail [Constants.currentPlane.Value - 1] == "gold") {
			Constants.AddCoin (-(int)LoadJsonUpgrade.instance.cost [Constants.currentPlane.Value - 1]);
			Constants.SaveCoin ();
		} else if (LoadJsonUpgrade.instance.detail [Constants.currentPlane.Value - 1] == "crystal") {
			StaticScriptor.AddCrytal (-(int)LoadJsonUpgrade.instance.cost [Constants.currentPlane.Value - 1]);
		}

		UpdateText ();
		CheckLockPlane (Constants.currentPlane.Value);
		DialogSocial.instance.ShowDialog ("UNLOCK SPACESHIP SUCCESSFUL !");
		// Grants the next plane-buying achievement in sequence: index 8 if 7 has no progress, 9
		// once 7 is done and 8 is not, 10 once 8 is done and 9 is not.
		if (Constants.GetAchievementProcess (7) == 0) {
			Constants.SaveAchievement1 (8);
		} else if (Constants.GetAchievementProcess (7) == 1 && Constants.GetAchievementProcess (8) == 0) {
			Constants.SaveAchievement1 (9);
		} else if (Constants.GetAchievementProcess (8) == 1 && Constants.GetAchievementProcess (9) == 0) {
			Constants.SaveAchievement1 (10);
		}
	}

	public void NoBuy ()
	{
		popupBuyPlane.SetActive (false);
	}

	public void YesGoShop ()
	{
		ItemClick ();
		popupNotEnoughBuy.SetActive (false);
	}

	public void NoGoShop ()
	{
		popupNotEnoughBuy.SetActive (false);
	}

	#region UNLOCK
	/// <summary>
	/// The unlock button's current sprite decides success: the enabled sprite unlocks (plane 6
	/// instead starts a store purchase), any other shows the failure notice. The unlock popup
	/// closes in all cases.
	/// </summary>
	public void UnlockClick ()
	{
		if (imgUnlock.sprite == btnEnable) {
			if (Constants.currentPlane.Value != 6) {
				Constants.SetLockPlane (Constants.currentPlane.Value - 1, 1);
				CheckLockPlane (Constants.currentPlane.Value);
				popupNotiLock.SetActive (true);
				txtNotiLock.text = "UNLOCK SUCCESSFUL !";
				txtNotiLock.color = colorNotiLock1;
			} else {
				InAppPurchaseController.instance.BuyPlane ();
			}
		} else {
			popupNotiLock.SetActive (true);
			txtNotiLock.text = "UNLOCK UNSUCCESSFUL !";
			txtNotiLock.color = colorNotiLock2;
		}
		popupUnlockPlane.SetActive (false);
	}

	public void CloseNotiLock ()
	{
		popupNotiLock.SetActive (false);
	}

	#endregion

	/// <summary>
	/// Returns from the shop to the showcase with the top bar visible.
	/// </summary>
	void BackClick ()
	{
		showCanvas.SetActive (true);
		itemCanvas.SetActive (false);
		LastCanvas.SetActive (true);
		LastUpgradeCanvas.SetActive (false);
		canvasTop.SetActive (true);
	}

	/// <summary>
	/// Handles the back action. It logs each referenced object, then closes one overlay per call
	/// following the else-if order below, or shows the quit prompt when nothing is open. Any
	/// exception is caught and logged so the handler never throws.
	/// </summary>
	void Back2Click ()
	{
		try {
			Debug.Log (string.Format ("{0}: {1}", "UITutorialController.instance.panelDark", UITutorialController.instance.panelDark));
			Debug.Log (string.Format ("{0}: {1}", "UITutorialController.instance.stepTutorialLevel3[2]", UITutorialController.instance.stepTutorialLevel3 [2]));
			Debug.Log (string.Format ("{0}: {1}", "LastUpgradeCanvas", LastUpgradeCanvas));
			Debug.Log (string.Format ("{0}: {1}", "itemCanvas", itemCanvas));
			Debug.Log (string.Format ("{0}: {1}", "archiementPanel", archiementPanel));
			Debug.Log (string.Format ("{0}: {1}", "panelInfo", panelInfo));
			Debug.Log (string.Format ("{0}: {1}", "panelSetting", panelSetting));
			Debug.Log (string.Format ("{0}: {1}", "popupBuyPlane", popupBuyPlane));
			Debug.Log (string.Format ("{0}: {1}", "popupNotEnoughBuy", popupNotEnoughBuy));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelLeaderBoard", SocialController.instance.panelLeaderBoard));
			Debug.Log (string.Format ("{0}: {1}", "panelOnlineGift", panelOnlineGift));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelLoading", SocialController.instance.panelLoading));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelChoseShareFeed", SocialController.instance.panelChoseShareFeed));
			Debug.Log (string.Format ("{0}: {1}", "panelQuestDaily", panelQuestDaily));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelShareShootScreen", SocialController.instance.panelShareShootScreen));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelShareTwitter", SocialController.instance.panelShareTwitter));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelInviteFriendsRandom", SocialController.instance.panelInviteFriendsRandom));
			Debug.Log (string.Format ("{0}: {1}", "popupRecommend", popupRecommend));
			Debug.Log (string.Format ("{0}: {1}", "UIListItem.instance.popupSuccess", UIListItem.instance.popupSuccess));
			Debug.Log (string.Format ("{0}: {1}", "UIListItem.instance.popupNotEnough", UIListItem.instance.popupNotEnough));
			Debug.Log (string.Format ("{0}: {1}", "popupUnlockPlane", popupUnlockPlane));
			Debug.Log (string.Format ("{0}: {1}", "popupBuyPlane", popupBuyPlane));
			Debug.Log (string.Format ("{0}: {1}", "popupNotEnoughBuy", popupNotEnoughBuy));
			Debug.Log (string.Format ("{0}: {1}", "popupNotiLock", popupNotiLock));
			Debug.Log (string.Format ("{0}: {1}", "spinWheelObject", spinWheelObject));
			Debug.Log (string.Format ("{0}: {1}", "popupSuccess10", popupSuccess10));
			Debug.Log (string.Format ("{0}: {1}", "panelUpgradeItem", panelUpgradeItem));
			Debug.Log (string.Format ("{0}: {1}", "popupGetPlane", popupGetPlane));
			Debug.Log (string.Format ("{0}: {1}", "popupConfirmSpin", popupConfirmSpin));
			Debug.Log (string.Format ("{0}: {1}", "panelSkipTime", panelSkipTime));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelEnoughRecommend", SocialController.instance.panelEnoughRecommend));
			Debug.Log (string.Format ("{0}: {1}", "PopupManager.instance.popup", PopupManager.instance.popup));
			Debug.Log (string.Format ("{0}: {1}", "panelFirstIAP", panelFirstIAP));
			Debug.Log (string.Format ("{0}: {1}", "panelBuyVip", panelBuyVip));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.popupReward", SocialController.instance.popupReward));
			Debug.Log (string.Format ("{0}: {1}", "RateAppControl.instance.popup", RateAppControl.instance.popup));
			Debug.Log (string.Format ("{0}: {1}", "newPlanePromotionPanel", newPlanePromotionPanel));
			Debug.Log (string.Format ("{0}: {1}", "dailyOfferPanel", dailyOfferPanel));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.panelEnoughRecommend", SocialController.instance.panelEnoughRecommend));
			Debug.Log (string.Format ("{0}: {1}", "SocialController.instance.uiLevelOffer.panelLeveOffer", SocialController.instance.uiLevelOffer.panelLeveOffer));
			Debug.Log (string.Format ("{0}: {1}", "dailyRewardPanel", dailyRewardPanel));
			Debug.Log (string.Format ("{0}: {1}", "boxPanel", boxPanel));
			Debug.Log (string.Format ("{0}: {1}", "panelUpgradeRank", panelUpgradeRank));
			Debug.Log (string.Format ("{0}: {1}", "marketPanel", marketPanel));
			// While the tutorial dark overlay is up, back works only when the tutorial's third
			// step object is showing.
			if (UITutorialController.instance.panelDark.activeInHierarchy && !UITutorialController.instance.stepTutorialLevel3 [2].activeInHierarchy) {
				return;
			}

			audioSource.Play ();
			// The quit prompt opens only if every listed panel and popup is inactive and no shop
			// list or spin wheel is showing.
			if (!LastUpgradeCanvas.activeInHierarchy && !itemCanvas.activeInHierarchy && !archiementPanel.activeInHierarchy && !panelInfo.activeInHierarchy && !panelSetting.activeInHierarchy && !popupBuyPlane.activeInHierarchy && !popupNotEnoughBuy.activeInHierarchy
			    && !SocialController.instance.panelLeaderBoard.activeInHierarchy && !panelOnlineGift.activeInHierarchy && !SocialController.instance.panelLoading.activeInHierarchy && !SocialController.instance.panelChoseShareFeed.activeInHierarchy && !panelQuestDaily.activeInHierarchy
			    && !SocialController.instance.panelShareShootScreen.activeInHierarchy && !SocialController.instance.panelShareTwitter.activeInHierarchy && !SocialController.instance.panelInviteFriendsRandom.activeInHierarchy && !popupRecommend.activeInHierarchy && !UIListItem.instance.popupSuccess.activeInHierarchy
			    && !UIListItem.instance.popupNotEnough.activeInHierarchy && !popupUnlockPlane.activeInHierarchy && !popupBuyPlane.activeInHierarchy && !popupNotEnoughBuy.activeInHierarchy && !popupNotiLock.activeInHierarchy && !spinWheelObject.activeInHierarchy
			    && !isShowSpin && !popupSuccess10.activeInHierarchy && !panelUpgradeItem.activeInHierarchy && !popupGetPlane.activeInHierarchy && !popupConfirmSpin.activeInHierarchy && !panelSkipTime.activeInHierarchy
			    && !SocialController.instance.panelEnoughRecommend.activeInHierarchy && !PopupManager.instance.popup.activeInHierarchy && !panelFirstIAP.activeInHierarchy && !panelBuyVip.activeInHierarchy && !SocialController.instance.popupReward.activeInHierarchy
			    && !RateAppControl.instance.popup.activeInHierarchy && !newPlanePromotionPanel.activeInHierarchy && !isShowPopupItem && !dailyOfferPanel.activeInHierarchy
			    && !SocialController.instance.panelEnoughRecommend.activeInHierarchy && !SocialController.instance.uiLevelOffer.panelLeveOffer.activeInHierarchy && !dailyRewardPanel.activeInHierarchy && !boxPanel.activeInHierarchy && !panelUpgradeRank.activeInHierarchy && !marketPanel.activeInHierarchy) {
				quitPanel.SetActive (true);
			} else if (RateAppControl.instance.popup.activeInHierarchy) {
				RateAppControl.instance.popup.SetActive (false);
			} else if (newPlanePromotionPanel.activeInHierarchy) {
				newPlanePromotionPanel.SetActive (false);
			} else if (SocialController.instance.uiLevelOffer.panelLeveOffer.activeInHierarchy) {
				SocialController.instance.uiLevelOffer.CloseOffer ();
			} else if (SocialController.instance.panelEnoughRecommend.activeInHierarchy) {
				SocialController.instance.panelEnoughRecommend.SetActive (false);
			} else if (panelFirstIAP.activeInHierarchy) {
				panelFirstIAP.SetActive (false);
			} else if (dailyOfferPanel.activeInHierarchy) {
				dailyOfferPanel.SetActive (false);
			} else if (marketPanel.activeInHierarchy) {
				marketPanel.SetActive (false);
			} else if (boxPanel.activeInHierarchy) {
				boxPanel.SetActive (false);
			} else if (panelUpgradeRank.activeInHierarchy) {
				panelUpgradeRank.SetActive (false);
			} else if (panelBuyVip.activeInHierarchy) {
				panelBuyVip.SetActive (false);
			} else if (UIListItem.instance.popupSuccess.activeInHierarchy) {
				UIListItem.instance.popupSuccess.SetActive (false);
			} else if (UIListItem.instance.popupNotEnough.activeInHierarchy) {
				UIListItem.instance.popupNotEnough.SetActive (false);
			} else if (popupUnlockPlane.activeInHierarchy) {
				popupUnlockPlane.SetActive (false);
			} else if (SocialController.instance.popupReward.activeInHierarchy) {
				SocialController.instance.popupReward.SetActive (false);
			} else if (PopupManager.instance.popup.activeInHierarchy) {
				PopupManager.instance.popup.SetActive (false);
			} else if (SocialController.instance.panelEnoughRecommend.activeInHierarchy) {
				popupUnlockPlane.SetActive (false);
			} else if (popupConfirmSpin.activeInHierarchy) {
				popupConfirmSpin.SetActive (false);
			} else if (panelSkipTime.activeInHierarchy) {
				panelSkipTime.SetActive (false);
			} else if (popupSuccess10.activeInHierarchy) {
				popupSuccess10.SetActive (false);
			} else if (popupNotiLock.activeInHierarchy) {
				popupNotiLock.SetActive (false);
			} else if (popupBuyPlane.activeInHierarchy) {
				popupBuyPlane.SetActive (false);
			} else if (popupNotEnoughBuy.activeInHierarchy) {
				popupNotEnoughBuy.SetActive (false);
			} else if (popupGetPlane.activeInHierarchy) {
				popupGetPlane.SetActive (false);
			} else if (panelUpgradeItem.activeInHierarchy) {
				// The upgrade item panel closes only when its own controller exists and is not
				// busy.
				if (UIUpgradeItem.instance != null && !UIUpgradeItem.instance.isClick) {
					panelUpgradeItem.SetActive (false);
				}
			} else if (!isShopClick && isShowPopupItem) {
				SetDefaultPanelGoldAndCrytal ();
			} else if (archiementPanel.activeInHierarchy) {
				archiementPanel.SetActive (false);
			} else if (panelQuestDaily.activeInHierarchy) {
				// If the daily mission reward is still shown, it is closed and handled before the
				// quest panel hides.
				if (DailyMission.instance.missionReward.activeInHierarchy) {
					rewardPanelDaily.SetActive (false);
					DailyMission.instance.ClosePanelAfterReceived ();
				}
				panelQuestDaily.SetActive (false);
			} else if (panelSetting.activeInHierarchy) {
				panelSetting.SetActive (false);
			} else if (popupRecommend.activeInHierarchy) {
				popupRecommend.SetActive (false);
			} else if (SocialController.instance.panelInviteFriendsRandom.activeInHierarchy) {
				SocialController.instance.InviteRandomClose ();
			} else if (SocialController.instance.panelLoading.activeInHierarchy) {
				SocialController.instance.panelLoading.SetActive (false);
			} else if (SocialController.instance.panelChoseShareFeed.activeInHierarchy) {
				SocialController.instance.panelChoseShareFeed.SetActive (false);
			} else if (SocialController.instance.panelLeaderBoard.activeInHierarchy) {
				SocialController.instance.panelLeaderBoard.SetActive (false);
			} else if (SocialController.instance.panelShareShootScreen.activeInHierarchy) {
				Constants.isShareFromCaptureScreenShot = false;
				SocialController.instance.panelShareShootScreen.SetActive (false);
			} else if (SocialController.instance.panelShareTwitter.activeInHierarchy) {
				SocialController.instance.panelShareTwitter.SetActive (false);
			} else if (popupBuyPlane.activeInHierarchy) {
				popupBuyPlane.SetActive (false);
			} else if (popupNotEnoughBuy.activeInHierarchy) {
				popupNotEnoughBuy.SetActive (false);
			} else if (panelInfo.activeInHierarchy) {
				panelInfo.SetActive (false);
			} else if (panelOnlineGift.activeInHierarchy) {
				panelOnlineGift.SetActive (false);
			} else if (LastUpgradeCanvas.activeInHierarchy) {
				TutorialController.instance.CheckTutorialLevel4 ();
				LastUpgradeCanvas.SetActive (false);
				showCanvas.SetActive (true);
				LastCanvas.SetActive (true);
				itemShop.gameObject.SetActive (true);
				isUpgradeOpen = false;
			} else if (spinWheelObject.activeInHierarchy && !isClick) {
				panelTurn.SetActive (false);
				spinWheelObject.SetActive (false);
				LastCanvas.SetActive (true);
				showCanvas.SetActive (true);
				luckyWheel.SetActive (false);
				itemShop.gameObject.SetActive (true);
				isShowSpin = false;
			} else if (isShopClick && itemCanvas.activeInHierarchy) {
				if (!isUpgradeOpen) {
					showCanvas.SetActive (true);
					LastCanvas.SetActive (true);
					itemShop.gameObject.SetActive (true);
					itemCanvas.SetActive (false);
					isShopClick = false;
					CheckLockPlane (Constants.currentPlane.Value);
					// If the shop hid the info canvas earlier, it is shown again and the flag
					// cleared.
					if (PopupManager.instance.isHideUpgradeItem) {
						canvasInfo.SetActive (true);
						PopupManager.instance.isHideUpgradeItem = false;
					}
				} else {
					itemCanvas.SetActive (false);
					isShopClick = false;
					LastUpgradeCanvas.SetActive (true);
					UIUpgradeControl.instance.SetAnimationMain ();
				}
			}
		} catch (Exception e) {
			Debug.Log (e);
		}

	}

	void BackArchiement ()
	{
		archiementPanel.SetActive (false);
		fx.SetActive (true);
		LastCanvas.SetActive (true);
	}

	/// <summary>
	/// Opens the upgrade canvas when no level offer is open and the selected plane is unlocked or
	/// is plane 1. Only one plane can be upgrading: the stored upgrading name must be empty or
	/// equal the label text, which CheckItemContent formats as "name Lv.n"; otherwise a wait
	/// message names the plane in progress.
	/// </summary>
	void UpgradeClick ()
	{
		Debug.Log ("A");
		if (!SocialController.instance.uiLevelOffer.panelLeveOffer.activeInHierarchy) {
			if (Constants.GetLockPlane (Constants.currentPlane.Value - 1) == 1 || Constants.currentPlane.Value == 1) {
				if (Constants.GetNamePlaneUpgrade () == string.Empty || Constants.GetNamePlaneUpgrade () == txtNamePlane.text) {
					SDKManager.instance.LogScreenGoogleAnalytics ("Go Upgrade");
					LastUpgradeCanvas.SetActive (true);
					itemCanvas.SetActive (false);
					showCanvas.SetActive (false);
					LastCanvas.SetActive (false);
					UIUpgradeControl.instance.SetAnimationMain ();
					IndexPlaneUpdate.instance.SetInfoIndex ();
					itemShop.gameObject.SetActive (false);
					isUpgradeOpen = true;
					if (TutorialController.instance.isTutorialLevel4) {
						TutorialController.instance.CheckTutorialLevel4 ();
					}
				} else if (Constants.GetNamePlaneUpgrade () != string.Empty && Constants.GetNamePlaneUpgrade () != txtNamePlane.text) {
					DialogSocial.instance.ShowDialog ("Please wait while '" + Constants.GetNamePlaneUpgrade () + "' upgrade!");
				}
			}
		}

	}

	/// <summary>
	/// Writes the name and level label, then the card counter. A locked plane shows cards against
	/// its current rank's unlock cost; an unlocked plane shows its rank badge and cards against the
	/// next rank's cost. Counts below the cost are wrapped in a red rich-text tag.
	/// </summary>
	public void CheckItemContent ()
	{
		Constants.isShowAnim = true;
		txtNamePlane.text = string.Format ("{0} Lv.{1}", LoadJsonUpgrade.instance.namePlane [Constants.currentPlane.Value - 1], Constants.GetLevelPlane (Constants.currentPlane.Value - 1));
		DisableListRank ();
		if (Constants.GetLockPlane (Constants.currentPlane.Value - 1) == 0) {
			txtTier.text = "LOCKED";
			if (Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1) >= LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1))) {
				txtCardRequire.text = string.Format ("{0}/{1}", Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1), LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1)));

			} else {
				txtCardRequire.text = string.Format ("<color=red>{0}</color>/{1}", Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1), LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1)));
			}
		} else {
			// listRank is indexed by the stored rank, so it needs an entry for every rank from 0
			// to 4.
			listRank [Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1)].SetActive (true);
			// Ranks below 4 show progress to rank+1; at rank 4 there is no next rank and the
			// counter is hidden. Example: rank 2 with 15 of 25 cards shows
			// "<color=red>15</color>/25".
			if (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1) < 4) {
				txtTier.text = "NEXT RANK";
				if (Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1) >= LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1) + 1)) {
					txtCardRequire.text = string.Format ("{0}/{1}", Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1), LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1) + 1));
				} else {
					txtCardRequire.text = string.Format ("<color=red>{0}</color>/{1}", Constants.GetCardCollectPlane (Constants.currentPlane.Value - 1), LoadJsonUpgrade.instance.GetCardRequireByPlane (Constants.GetLevelRankPlane (Constants.currentPlane.Value - 1) + 1));
				}
			} else {
				cardRequire.SetActive (false);
			}
		}
		// The card image list is 0-based per plane, like the other per-plane tables.
		imgCard.sprite = listSpriteCard [Constants.currentPlane.Value - 1];
	}

	/// <summary>
	/// Hides every rank badge so CheckItemContent can turn on only the current one.
	/// </summary>
	void DisableListRank ()
	{
		for (int i = 0; i < listRank.Count; i++) {
			if (listRank [i].activeInHierarchy) {
				listRank [i].SetActive (false);
			}
		}
	}

	/// <summary>
	/// A spin count of 0 hides the spin badge; -1 shows it as 1; any other value is shown as is.
	/// </summary>
	public void UpdateTextSpin ()
	{
		if (Constants.countSpin == 0) {
			iconTimeSpin.SetActive (false);
		} else {
			iconTimeSpin.SetActive (true);
			if (Constants.countSpin == -1) {
				txtIndexSpin.text = "1";
			} else {
				txtIndexSpin.text = Constants.countSpin.ToString ();
			}
		}
	}

	public void UpdateText ()
	{
		txtCoin.text = Constants.GetGold ().ToString ();
		txtCrystal.text = Constants.GetCrystal ().ToString ();
		txtEnergy.text = Constants.GetEnergy ().ToString ();
		// At 100 energy or more the refill timer is hidden; below that UpdateText leaves the timer
		// alone.
		if (Constants.GetEnergy () >= 100) {
			txtCounter.gameObject.SetActive (false);
		}
	}

	int minute;
	int second;

	/// <summary>
	/// time is in seconds and shown as mm:ss while energy is below 100. Example: 125 gives minute
	/// 2, second 5 and "02:05".
	/// </summary>
	public void UpdateTxtCounter (int time)
	{
		if (Constants.energyToPlay.Value < 100) {
			txtCounter.gameObject.SetActive (true);
			minute = time / 60;
			second = time - minute * 60;
			txtCounter.text = string.Format ("{0:00}:{1:00}", minute, second);
		} else if (Constants.energyToPlay.Value >= 100) {
			txtCounter.gameObject.SetActive (false);
		}
	}

	public void ClosePopupUnlock ()
	{
		popupUnlockPlane.SetActive (false);
	}

	/// <summary>
	/// Before quitting, stores the current double-coin time and the current moment as ticks under
	/// "TimeSaveX2Coin".
	/// </summary>
	public void YesClick ()
	{
		Constants.SetTimeX2Coin (Constants.currentTimeX2Coin);
		PlayerPrefs.SetString ("TimeSaveX2Coin", DateTime.Now.Ticks.ToString ());

		quitPanel.SetActive (false);
		Application.Quit ();
	}

	public void NoClick ()
	{
		quitPanel.SetActive (false);
	}

	public void RestorePurchase ()
	{
		InAppPurchaseController.instance.RestorePurchases ();
	}

	/// <summary>
	/// Closes the prompt, shows the loading panel and asks the data manager to load; the result
	/// comes back through OnLoad.
	/// </summary>
	void LoadSaved ()
	{
		popupLoadSaved.SetActive (false);
		SocialController.instance.OpenPanelLoading ();
		Singleton<DataManager>.Instance.LoadData ();
	}

	void CancelLoad ()
	{
		popupLoadSaved.SetActive (false);
	}

	/// <summary>
	/// Offers the load prompt only when the request succeeds and returns at least one saved game.
	/// </summary>
	public void GetAllSaveGameCallback (SavedGameRequestStatus status, List<ISavedGameMetadata> listSaved)
	{
		if (status == SavedGameRequestStatus.Success) {
			if (listSaved != null && listSaved.Count != 0) {
				popupLoadSaved.SetActive (true);
			}		
		} else {
			Debug.Log ("No one data saved");
		}
	}

	/// <summary>
	/// Opens the Play Games saved-game picker with up to 5 entries, no new-save option and deletion
	/// allowed.
	/// </summary>
	public void ShowSaveGame ()
	{
		uint maxNumToDisplay = 5;
		bool allowCreateNew = false;
		bool allowDelete = true;

		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		savedGameClient.ShowSelectSavedGameUI ("Select saved game",
			maxNumToDisplay,
			allowCreateNew,
			allowDelete,
			OnSavedGameSelected);
	}

	/// <summary>
	/// Any status other than a chosen save does nothing.
	/// </summary>
	public void OnSavedGameSelected (SelectUIStatus status, ISavedGameMetadata game)
	{
		if (status == SelectUIStatus.SavedGameSelected) {
			Singleton<PlayGameServiceManager>.Instance.LoadGame (LoadGameCallback);		
		} else {
		}
	}

	/// <summary>
	/// After a successful load the cached holders are refilled from storage and the menu is
	/// redrawn, in the same steps as SetData.
	/// </summary>
	private void LoadGameCallback (SavedGameRequestStatus status)
	{
		if (status == SavedGameRequestStatus.Success) {
			SocialController.instance.ClosePanelLoading ();
			UIListItem.instance.popupSuccess.SetActive (true);
			UIListItem.instance.txtSuccessContent.text = "LOAD DATA GAME SUCCESSFUL !";
			Constants.totalRocketClick.Value = Constants.GetRocket ();
			Constants.totalSupportClick.Value = Constants.GetSupport ();
			Constants.totalShieldClick.Value = Constants.GetShield ();
			Constants.lastCoin.Value = Constants.GetGold ();
			Constants.lastCrystal.Value = Constants.GetCrystal ();
			Constants.energyToPlay.Value = Constants.GetEnergy ();
			UpdateText ();
			UpdateTxtCounter (0);
			CheckActive ();
		}
	}

	/// <summary>
	/// Coroutine: hides the upgrade explosion effect 3 seconds after being started.
	/// </summary>
	public IEnumerator WaitHideEff ()
	{
		yield return new WaitForSeconds (3f);
		upgradeExplosion.SetActive (false);
	}

	public void ClickUpRank ()
	{
		panelUpgradeRank.SetActive (true);
	}

	/// <summary>
	/// Slides the gold list in; if a list was already open the crystal list returns to idle, so
	/// only one shows. Ignored while the spin wheel is open.
	/// </summary>
	void GoldClick ()
	{
		if (!isShowSpin) {
			animListGold.Play ("ListItemShopMove");
			if (isShowPopupItem) {
				animListCrystal.Play ("ListItemShopIdie");
			}
			Constants.TypeTabTop = RewardedAdsType.GOLD;
			isShowPopupItem = true;
			bgShop.SetActive (true);
			UIListItem.instance.CheckEnableButton ();
		}
	}

	/// <summary>
	/// Mirror of GoldClick for the crystal list.
	/// </summary>
	void CrystalClick ()
	{
		if (!isShowSpin) {
			animListCrystal.Play ("ListItemShopMove");
			if (isShowPopupItem) {
				animListGold.Play ("ListItemShopIdie");
			}
			Constants.TypeTabTop = RewardedAdsType.CRYSTAL;
			isShowPopupItem = true;
			bgShop.SetActive (true);
			UIListItem.instance.CheckEnableButton ();
		}
	}

	/// <summary>
	/// During the level-4 tutorial the close button only advances the tutorial and leaves the list
	/// open.
	/// </summary>
	void CloseGoldClick ()
	{
		if (TutorialController.instance.isTutorialLevel4) {
			TutorialController.instance.CheckTutorialLevel4 ();
			return;
		}
		bgShop.SetActive (false);
		animListGold.Play ("ListItemShopIdie");
		isShowPopupItem = false;
	}

	void ColseCrystalClick ()
	{
		if (TutorialController.instance.isTutorialLevel4) {
			TutorialController.instance.CheckTutorialLevel4 ();
			return;
		}
		bgShop.SetActive (false);
		animListCrystal.Play ("ListItemShopIdie");
		isShowPopupItem = false;
	}

	/// <summary>
	/// Returns both shop lists to idle and hides the shop backdrop; Back2Click uses it for lists
	/// opened from the top bar.
	/// </summary>
	void SetDefaultPanelGoldAndCrytal ()
	{
		animListGold.Play ("ListItemShopIdie");
		animListCrystal.Play ("ListItemShopIdie");
		isShowPopupItem = false;
		bgShop.SetActive (false);
	}

	public void ShowDailyBonus ()
	{
		dailyRewardPanel.SetActive (true);
	}

	/// <summary>
	/// Picks the crystal price from the stored purchase count with the same tiers as ShowRecommend,
	/// then tries the purchase.
	/// </summary>
	public void BuyEnergy ()
	{
		int countBuyEnergy = PlayerPrefs.GetInt ("NumberBuyEnergy");
		if (countBuyEnergy < 2) {
			CheckBuyEnergy (10);
		} else if (countBuyEnergy >= 2 && countBuyEnergy < 6) {
			CheckBuyEnergy (20);
		} else if (countBuyEnergy >= 6 && countBuyEnergy < 10) {
			CheckBuyEnergy (40);
		} else {
			CheckBuyEnergy (60);
		}
	}

	/// <summary>
	/// If the player has enough crystal, deducts the price, adds 100 energy, saves, counts the
	/// purchase and refreshes the labels, the price and the button sprite; otherwise shows the
	/// not-enough popup. Example: 25 crystal at price 20 leaves 5.
	/// </summary>
	void CheckBuyEnergy (int price)
	{
		if (Constants.GetCrystal () >= price) {
			int crystalLeft = Constants.GetCrystal () - price;
			Constants.SetCrystal (crystalLeft);
			Constants.lastCrystal.Value = crystalLeft;
			Constants.AddEnergy (100);
			Constants.SaveEnergy ();
			DialogSocial.instance.ShowDialog ("100 ENERGY SUCCESSFULLY RECEIVED !");
			int countBuyEnergy = PlayerPrefs.GetInt ("NumberBuyEnergy");
			countBuyEnergy++;
			PlayerPrefs.SetInt ("NumberBuyEnergy", countBuyEnergy);
			UpdateText ();
			// Reopening the recommend popup updates the price label for the next tier; it does
			// nothing while the spin wheel is open.
			ShowRecommend (RewardedAdsType.ENERGY);
			CheckStageImageButton ();
		} else {
			popupNotEnough.SetActive (true);
		}
	}

	#endregion

	#region GOOGLE_PLAY_GAME
	private void OnLoad (int statusCode, object data)
	{
		// The stored snapshot's data comes back from JSON as a JObject.
		ReadData (data == null ? null : JObject.FromObject (data).ToObject<PlayerData> ());
		// SetData runs even when no data arrived, so the success popup and redraw follow every
		// load callback.
		SetData ();
	}

	/// <summary>
	/// Only logs the save status code.
	/// </summary>
	private void OnSave (int statusCode)
	{
		Debug.Log ("OnSave: Status Code=" + statusCode);
	}

	private void OnDataConflict (object localData, object remoteData)
	{
	}

	/// <summary>
	/// Marks in PlayerPrefs that a saved game was loaded, even when the data is null, then writes
	/// each saved field into storage.
	/// </summary>
	private void ReadData (PlayerData saveData)
	{

		PlayerPrefs.SetInt ("LoadSaveGame", 1);
		if (saveData == null) {
			return;
		}
		Constants.SetRocket (saveData.rocket);
		Constants.SetShield (saveData.shield);
		Constants.SetSupport (saveData.support);
		Constants.lastCoin.Value = saveData.gold;
		Constants.lastCrystal.Value = saveData.crystal;
		Constants.energyToPlay.Value = saveData.energy;
		Constants.SaveCoin ();
		Constants.SaveCrystal ();
		Constants.SaveEnergy ();
		Constants.SetTotalHighScore (saveData.highScore);
		Constants.SetLevelCompleted (saveData.levelCompleted);
		Constants.SetLevelMissile (saveData.levelMissile);
		Constants.SetLevelSupport (saveData.levelSupport);
		Constants.SetLevelShield (saveData.levelShield);
		// The loop length comes from lockPlane, so levelPlane must be at least as long. Only
		// non-zero lock entries are written, so loading never locks a plane that is unlocked here.
		for (int i = 0; i < saveData.lockPlane.Length; i++) {
			Constants.SetLevelPlane (i, saveData.levelPlane [i]);
			if (saveData.lockPlane [i] != 0) {
				Constants.SetLockPlane (i, saveData.lockPlane [i]);
			}
		}
		// Copies scores and stars for 60 levels; both saved arrays need 60 entries.
		for (int j = 0; j < 60; j++) {
			Constants.SetHighScore (j, saveData.levelScore [j]);
			Constants.SetLevelStar (j, saveData.starLevel [j]);
		}
	}

	/// <summary>
	/// Closes the loading panel, confirms the load, refills the cached holders from storage and
	/// redraws the labels and plane view.
	/// </summary>
	private void SetData ()
	{
		SocialController.instance.ClosePanelLoading ();
		UIListItem.instance.popupSuccess.SetActive (true);
		UIListItem.instance.txtSuccessContent.text = "LOAD DATA GAME SUCCESSFUL !";
		Constants.totalRocketClick.Value = Constants.GetRocket ();
		Constants.totalSupportClick.Value = Constants.GetSupport ();
		Constants.totalShieldClick.Value = Constants.GetShield ();
		Constants.lastCoin.Value = Constants.GetGold ();
		Constants.lastCrystal.Value = Constants.GetCrystal ();
		Constants.energyToPlay.Value = Constants.GetEnergy ();
		UpdateText ();
		UpdateTxtCounter (0);
		CheckActive ();
	}

	void OnMoreGamePanelClosed ()
	{
		AdmobController.instance.ShowBanner ();
	}

	void OnMoreGamePanelOpening ()
	{
		AdmobController.instance.HideBanner ();
	}

	/// <summary>
	/// Adds the reward to gold, refreshes the labels and saves.
	/// </summary>
	private void OnAdReward (int rewards)
	{
		Constants.AddCoin (rewards);
		UpdateText ();
		Constants.SaveCoin ();
	}

	/// <summary>
	/// Same price tiers as BuyEnergy, used to show whether the energy button is affordable.
	/// </summary>
	private void CheckStageImageButton ()
	{
		int countBuyEnergy = PlayerPrefs.GetInt ("NumberBuyEnergy");
		if (countBuyEnergy < 2) {
			CheckStageEnergy (10);
		} else if (countBuyEnergy >= 2 && countBuyEnergy < 6) {
			CheckStageEnergy (20);
		} else if (countBuyEnergy >= 6 && countBuyEnergy < 10) {
			CheckStageEnergy (40);
		} else {
			CheckStageEnergy (60);
		}
	}

	/// <summary>
	/// Compares the price with the cached crystal value, not the stored one, to pick the enabled or
	/// disabled sprite.
	/// </summary>
	private void CheckStageEnergy (int price)
	{
		if (Constants.lastCrystal.Value >= price) {
			btnEnegry.sprite = enableBtnEnegry;
		} else {
			btnEnegry.sprite = disableBtnEnegry;
		}
	}

	#endregion
	#region Conflict
	/// <summary>
	/// Closes the conflict prompt behind the loading panel and offers the load prompt after a
	/// delay; the remote variant below takes the same steps.
	/// </summary>
	public void ResolveConflictDataLocal ()
	{
		SocialController.instance.OpenPanelLoading ();
		popUpConflict.SetActive (false);
		StartCoroutine (OpenLoadGame ());
	}

	public void ResolveConflictDataRemote ()
	{
		SocialController.instance.OpenPanelLoading ();
		popUpConflict.SetActive (false);
		StartCoroutine (OpenLoadGame ());
	}

	/// <summary>
	/// Coroutine: shows the saved-game load prompt after 3 seconds.
	/// </summary>
	IEnumerator OpenLoadGame ()
	{
		yield return new WaitForSeconds (3f);
		popupLoadSaved.SetActive (true);
	}
	#endregion
}
