/*
 * Declares flag axes for control movement, where Both equals Horizontal | Vertical, which is 3.
 */
using System;

namespace CnControls
{
    [Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 1,
        Vertical = 2,
        Both = 3
    }
}
