namespace ALLATRO.Sdk.Common
{
  /// <summary>
  /// Which copy of the player data a conflict resolution keeps.
  /// </summary>
  public enum DataId
  {
  }
}
