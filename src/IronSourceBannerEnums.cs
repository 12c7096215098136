/*
 * Declares banner position and size options, numbered from 1, so a zeroed value matches no member.
 */
using System;

public enum IronSourceBannerPosition
{
    TOP = 1,
    BOTTOM = 2
}

public enum IronSourceBannerSize
{
    BANNER = 1,
    LARGE_BANNER = 2,
    RECTANGLE_BANNER = 3,
    [Obsolete]
    TABLET_BANNER = 4,
    SMART_BANNER = 5
}
