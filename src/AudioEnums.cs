/// <summary>
/// Declares choices for how audio sub-items are picked and whether each sub-item is a clip or an
/// item.
/// </summary>
public enum AudioPickSubItemMode
{
    Disabled,
    Random,
    RandomNotSameTwice,
    Sequence,
    SequenceWithRandomStart,
    AllSimultaneously,
    TwoSimultaneously,
    StartLoopSequenceWithFirst
}

public enum AudioSubItemType
{
    Clip,
    Item
}
