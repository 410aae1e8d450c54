/*
 * Persistent singleton meant to wrap Google Play Games and a YouTube subscription check. Start
 * picks the API key for the current platform and creates the shared StringBuilder, so
 * CheckYoutubeSubscription must not run before Start. UpdateAchievement maps numeric ids to
 * achievement id strings. CheckYoutubeSubscription sends an asynchronous GET to the YouTube Data
 * API and logs the reply in CheckYoutubeSubscriptionCallback.
 */
using System.Collections.Generic;
using UnityEngine;

//For GooglePlayService
using GooglePlayGames.BasicApi.SavedGame;
using System.Text;
using System;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class PlayGameServiceManager: Singleton<PlayGameServiceManager>
{
  public string androidApiKey;
  public string iOSApiKey;
  /// <summary>
  /// Reused for every request URL and cleared by setting Length to 0, so concurrent builds would
  /// mix their text.
  /// </summary>
  StringBuilder strBuilder;
  private string APIKey;
  private string accessToken = string.Empty;

  //For getting info per CheckInfoInterval
  private float time = 0f;
  private float CheckInfoIntervalTime = 1f;

  //For Save game
  ISavedGameMetadata currentGame;

  private void Awake()
  {
    DontDestroyOnLoad(gameObject);
  }

  void Start()
  {
    strBuilder = new StringBuilder();
    // iPhone players use iOSApiKey, and every other platform, the editor included, uses
    // androidApiKey.
    APIKey = Application.platform == RuntimePlatform.IPhonePlayer ? iOSApiKey : androidApiKey;

  }

  // Update is called once per frame
  void Update()
  {

  }

  #region Login

  public void Authenticate(Action<bool> callback){}

  #endregion

  #region  Achievement

  /// <summary>
  /// Only ids 1 to 15 match a case; any other id leaves achievementID empty.
  /// </summary>
  public void UpdateAchievement(int id, float progressPercent=100f, Action<bool> callback = null)
  {
    Debug.Log("call UpdateAchievement : ");
    if (true)
    {
      string achievementID = string.Empty;

      switch (id)
      {
        case 1:
          achievementID = "ACHIEVEMENT_ID_1";
          break;
        case 2:
          achievementID = "ACHIEVEMENT_ID_2";
          break;
        case 3:
          achievementID = "ACHIEVEMENT_ID_3";
          break;
        case 4:
          achievementID = "ACHIEVEMENT_ID_4";
          break;
        case 5:
          achievementID = "ACHIEVEMENT_ID_5";
          break;
        case 6:
          achievementID = "ACHIEVEMENT_ID_6";
          break;
        case 7:
          achievementID = "ACHIEVEMENT_ID_7";
          break;
        case 8:
          achievementID = "ACHIEVEMENT_ID_8";
          break;
        case 9:
          achievementID = "ACHIEVEMENT_ID_9";
          break;
        case 10:
          achievementID = "ACHIEVEMENT_ID_10";
          break;
        case 11:
          achievementID = "ACHIEVEMENT_ID_11";
          break;
        case 12:
          achievementID = "ACHIEVEMENT_ID_12";
          break;
        case 13:
          achievementID = "ACHIEVEMENT_ID_13";
          break;
        case 14:
          achievementID = "ACHIEVEMENT_ID_14";
          break;
        case 15:
          achievementID = "ACHIEVEMENT_ID_15";
          break;
      }
    }
  }

  public void AchievementProgressCallback (bool result)
  {
    Debug.Log("update achievement Poregress : "+result);
  }

  #endregion

  #region Leaderboard

  public void GetLeaderboardData()
  {

  }

  public void SaveHighScore(int newHighscore)
  {

  }

  #endregion

  #region Save/Load

  private void ReadSaveGame(string filename, Action<SavedGameRequestStatus, ISavedGameMetadata> callback){}

  private void WriteSaveGame (ISavedGameMetadata game,byte[] savedData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback){}

  public void SaveGame(){}

  public void LoadGame(Action<SavedGameRequestStatus> LoadFinishcallback){}

  public void GetAllSavedGames(Action<SavedGameRequestStatus, List<ISavedGameMetadata>> getAllSavedGameCallback) { }

  #endregion

  #region Subscribe Channel

  public void CheckYoutubeSubscription(string channelId)
  {
    // Setting Length to 0 discards the previous URL while keeping the buffer.
    strBuilder.Length = 0;
    // The query asks for the ids of the signed-in user's subscriptions to the given channel
    // (mine=true), authorised by the API key and access token appended below.
    strBuilder.Append("https://www.googleapis.com/youtube/v3/subscriptions?part=id&forChannelId=");
    strBuilder.Append(channelId);
    strBuilder.Append("&mine=true");
    strBuilder.Append("&key=");
    strBuilder.Append(APIKey);
    strBuilder.Append("&access_token=");
    strBuilder.Append(accessToken);
    Debug.Log("CheckYoutubeSubscription channelId :" + channelId);

    // Send returns at once; the outcome reaches CheckYoutubeSubscriptionCallback later.
    BestHTTP.HTTPRequest request = new BestHTTP.HTTPRequest(new System.Uri(strBuilder.ToString()), BestHTTP.HTTPMethods.Get, CheckYoutubeSubscriptionCallback);
    request.Send();
  }

  void CheckYoutubeSubscriptionCallback(BestHTTP.HTTPRequest request, BestHTTP.HTTPResponse response)
  {
    // A null response is logged and ignored; otherwise the status, message and body are only
    // logged.
    if (response == null)
    {
      Debug.Log("CheckYoutubeSubscriptionCallback : no response");
      return;
    }
    Debug.Log("CheckYoutubeSubscriptionCallback : " + response.IsSuccess + " : Message : " + response.Message + "StatusCode: "
      + response.StatusCode + "Data: " + response.Data);
  }

  #endregion

}
