/*
 * Declares small contracts: a registered component's base type, an internal singleton flag, and
 * scroller refresh and jump-to-item.
 */
using System;

public interface IRegisteredComponent
{
    Type GetRegisteredComponentBaseClassType();
}

internal interface ISingletonMonoBehaviour
{
    bool isSingletonObject { get; }
}

public interface ScrollerControlBaseDelegate
{
    void FreshView(bool reloadData = false);
    void JumpTo(int item_i);
}
