/*
 * Passes each message straight to Unity's Debug.Log.
 */
using UnityEngine;

namespace ALLATRO.Sdk.Utils
{
  public static class G2Logger
  {
    public static void Log(string message)
    {
      Debug.Log(message);
    }
  }
}
