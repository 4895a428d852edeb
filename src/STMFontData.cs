/*
 * Asset that bundles a font with optional overrides for rendering quality and texture filter mode.
 * Each override is paired with a flag that says whether to apply it.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "New Font Data", menuName = "Super Text Mesh/Font Data", order = 1)]
public class STMFontData : ScriptableObject
{
    public Font font;

    [TooltipAttribute("if new quality level should be used, or to use mesh default. Automatically disabled for non-dynamic fonts.")]
    public bool overrideQuality = true;
    [TooltipAttribute("Only affects dynamic fonts."), RangeAttribute(1, 512)]
    public int quality = 64;

    [TooltipAttribute("Whether or not the filter mode should be overridden for this font. Be wary that having the same font use different filter modes in a scene might render strange.")]
    public bool overrideFilterMode = true;
    public FilterMode filterMode = FilterMode.Bilinear;
}
