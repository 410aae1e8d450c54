namespace ALLATRO.Sdk.Services.Interfaces
{
  /// <summary>
  /// One saved copy of a player's data; version counts the changes.
  /// </summary>
  public class Snapshot
  {
    public long userId;
    public int playerId;
    public object data;
    public long version;

    /// <summary>
    /// True when the snapshot belongs to this user and player.
    /// </summary>
    public bool IsValid(long userId, int playerId)
    {
      return this.userId == userId && this.playerId == playerId;
    }
  }
}
