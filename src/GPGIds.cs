/// <summary>
/// Holds the leaderboard identifier as a compile-time string constant.
/// </summary>
public static class GPGIds
{
    public const string leaderboard_leaderboard = "YOUR_LEADERBOARD_ID";
}
