/*
 * Declares message severity and value clamping enums; None is the zero default of each.
 */
using System;

namespace FluffyUnderware.DevTools
{
    public enum DTMessageType
    {
        None,
        Info,
        Warning,
        Error
    }

    public enum DTValueClamping
    {
        None,
        Min,
        Max,
        Range
    }

}
