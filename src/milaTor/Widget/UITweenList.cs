using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// A set of UITweens played together; ShowTweens replays them even when already shown.
    /// </summary>
    public class UITweenList : MonoBehaviour
    {
        public List<UITween> tweens = new List<UITween>();

        public void ShowTweens()
        {
            UITween.ShowTween(tweens, true);
        }
    }
}
