using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Message hub kept across scenes. A posted name reaches the method of that name on each observer
/// registered for it, through SendMessage: with the Notification when the method takes one
/// parameter, without it when it takes none. Observers destroyed since (for example by a scene
/// load) are dropped.
/// </summary>
public class NotificationCenter : MonoBehaviour
{
    public class Notification
    {
        public Component sender;

        public Notification(Component sender)
        {
            this.sender = sender;
        }
    }

    private static NotificationCenter defaultCenter;

    public static NotificationCenter DefaultCenter
    {
        get
        {
            if (defaultCenter == null)
            {
                GameObject centerObject = new GameObject();
                centerObject.name = "Default Notification Center";
                DontDestroyOnLoad(centerObject);
                defaultCenter = centerObject.AddComponent<NotificationCenter>();
            }
            return defaultCenter;
        }
    }

    private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

    /// <summary>
    /// Registering the same observer twice for a name still delivers once.
    /// </summary>
    public void AddObserver(Component observer, string name)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
        {
            list = new List<Component>();
            observers[name] = list;
        }
        if (!list.Contains(observer))
        {
            list.Add(observer);
        }
    }

    public void PostNotification(Component sender, string name)
    {
        List<Component> list;
        if (!observers.TryGetValue(name, out list))
        {
            return;
        }
        list.RemoveAll(observer => observer == null);
        Notification note = new Notification(sender);
        // A copy, so a handler that registers another observer does not change the loop.
        foreach (Component observer in list.ToArray())
        {
            observer.SendMessage(name, note, SendMessageOptions.DontRequireReceiver);
        }
    }
}
