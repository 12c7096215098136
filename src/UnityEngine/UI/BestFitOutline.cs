/*
 * Outlines UI text by adding four shadow copies of its vertices, offset diagonally. The offset
 * shrinks when the Text auto-sizes for best fit.
 */
using System;
using System.Collections.Generic;
namespace UnityEngine.UI
{
    /// <summary>
    /// 描边组件，用于描边自适应大小的文本
    /// </summary>
    [AddComponentMenu("UI/Effects/BestFit Outline", 15)]
    public class BestFitOutline : Shadow
    {
        protected BestFitOutline()
        {
        }

        public override void ModifyVertices(List<UIVertex> verts)
        {
            if (!IsActive())
                return;
            Text text = GetComponent<Text>();
            float scale = 1f;
            if (text && text.resizeTextForBestFit)
            {
                // Scales the offset by the font size actually used. For example, max size 41 with
                // size 20 used gives 20/40 = 0.5, which halves the outline distance.
                scale = text.cachedTextGenerator.fontSizeUsedForBestFit / (float)(text.resizeTextMaxSize - 1);
            }
            // Before each pass, start moves to the previous count. Each of the four offsets (+x+y,
            // +x−y, −x+y, −x−y) then gets its own vertex span.
            int start = 0;
            int end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, effectDistance.x * scale, effectDistance.y * scale);
            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, effectDistance.x * scale, -effectDistance.y * scale);
            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -effectDistance.x * scale, effectDistance.y * scale);
            start = end;
            end = verts.Count;
            ApplyShadow(verts, effectColor, start, verts.Count, -effectDistance.x * scale, -effectDistance.y * scale);
        }
    }
}
