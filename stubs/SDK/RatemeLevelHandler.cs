// Stand-in for the rate-me prompt wrapper (RatemeLevelHandler): no prompt; the callback runs at once.
using System;

public class RatemeLevelHandler
{
    static readonly RatemeLevelHandler instance = new RatemeLevelHandler();

    public static RatemeLevelHandler GetInstance()
    {
        return instance;
    }

    public void CompleteLevel(string levelId, Action onDone)
    {
        onDone();
    }
}
