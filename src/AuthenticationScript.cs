/*
 * Unity component that reads the device's Android ID into providerKey during Awake and then starts
 * account authentication in Start. Awake runs before Start, so the key is set by then.
 */
using UnityEngine;

using ALLATRO.Sdk.Services.Interfaces;

public class AuthenticationScript : MonoBehaviour
{
  public AuthenticationProvider provider = AuthenticationProvider.GOOGLE;

  private string providerKey;

  void Awake()
  {
    providerKey = GetUniqueID();
  }

  // Use this for initialization
  void Start()
  {
    AuthenticateAccount();
  }
  void AuthenticateAccount()
  {
  }

  /// <summary>
  /// Uses the Android Java bridge: it takes the current activity's content resolver and reads the
  /// "android_id" value from Settings.Secure, so it depends on running as an Android player.
  /// </summary>
  private string GetUniqueID()
  {
    AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    AndroidJavaObject obj_Resolver = obj_Activity.Call<AndroidJavaObject>("getContentResolver");
    AndroidJavaClass cls_Secure = new AndroidJavaClass("android.provider.Settings$Secure");
    return cls_Secure.CallStatic<string>("getString", obj_Resolver, "android_id");
  }

  private void OnAuthenticateAccountSuccess(string accessToken, long userId)
  {

  }

  private void OnAuthenticateAccountFail(int httpStatusCode, string message)
  {

  }

  private void OnInitCompleted(bool isInitSuccess)
  {

  }
}
