// Stand-in for the Game Data Editor runtime: the inspector attribute that shows a field greyed out.
using System;

namespace GameDataEditor
{
    [AttributeUsage(AttributeTargets.Field)]
    public class ReadOnlyAttribute : Attribute
    {
    }
}
