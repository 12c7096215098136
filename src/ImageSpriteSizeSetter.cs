using UnityEngine;
using UnityEngine.UI;

/// <summary>Shows a sprite on this object's Image at the sprite's own size.</summary>
public class ImageSpriteSizeSetter : MonoBehaviour
{
    public void SetSprite(Sprite sprite)
    {
        Image image = GetComponent<Image>();
        image.sprite = sprite;
        if (sprite != null)
        {
            image.SetNativeSize();
        }
    }
}
