using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// Opens the scene's panels by WidgetName: the panel is the GameObject of that name in panels
    /// (active or not). A scene without a manager gets an empty one on first use, which finds no
    /// panel and only logs.
    /// </summary>
    public class WidgetManager : MonoBehaviour
    {
        static WidgetManager instance;

        public static WidgetManager Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject managerObject = new GameObject();
                    managerObject.name = "WidgetManager";
                    instance = managerObject.AddComponent<WidgetManager>();
                }
                return instance;
            }
        }

        /// <summary>Every panel and page of the scene, each named after its WidgetName.</summary>
        public List<GameObject> panels = new List<GameObject>();

        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// show: true opens the panel, false closes it. closeOthers: true closes every other panel
        /// first (a full screen), false opens it over them (a popup). The last three flags change
        /// nothing here.
        /// Returns the panel, or null when the scene has none of that name.
        /// </summary>
        public GameObject Push(WidgetName widget, bool show = true, bool closeOthers = true, bool flag3 = false, bool flag4 = false, bool flag5 = true)
        {
            return Push(WidgetName.None, widget, show, closeOthers, flag3, flag4, flag5);
        }

        /// <summary>
        /// Opens page and its container; None as container opens the page alone. The flags are
        /// those of the other form.
        /// </summary>
        public GameObject Push(WidgetName container, WidgetName page, bool show, bool closeOthers, bool flag3, bool flag4, bool flag5)
        {
            GameObject pagePanel = GetPanel(page);
            if (pagePanel == null)
            {
                Debug.LogWarning("WidgetManager: no panel " + page);
                return null;
            }
            if (!show)
            {
                UnlockTypePanel.ToggleOjectActive(pagePanel, false);
                return pagePanel;
            }
            if (closeOthers)
            {
                UnlockTypePanel.ToggleOjectActive(panels, false);
            }
            UnlockTypePanel.ToggleOjectActive(GetPanel(container), true);
            UnlockTypePanel.ToggleOjectActive(pagePanel, true);
            return pagePanel;
        }

        GameObject GetPanel(WidgetName widget)
        {
            if (widget == WidgetName.None)
            {
                return null;
            }
            string panelName = widget.ToString();
            for (int i = 0; i < panels.Count; i++)
            {
                if (panels[i] != null && panels[i].name == panelName)
                {
                    return panels[i];
                }
            }
            return null;
        }
    }
}
