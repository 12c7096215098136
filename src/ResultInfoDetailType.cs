/// <summary>
/// Declares result detail kinds, numbered in order from 0 for StarReward to 8 for Score.
/// </summary>
public enum ResultInfoDetailType
{
    StarReward,
    TimeReward,
    TimeSeperateInfo,
    GoodCountReward,
    MissionCountReward,
    TotalReward,
    MissionCount,
    MissionName,
    Score
}
