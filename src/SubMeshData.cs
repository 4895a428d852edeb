using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SubMeshData
{
    public Material refMat;
    public Font refFont;
    public Texture refTex;
    public Texture refMask;
    public Vector2 maskTiling;
    public FilterMode refFilter;
    public List<int> tris = new List<int>();

    /// <summary>
    /// Only the mesh's material, font and filter are copied, so refTex and refMask stay null and
    /// maskTiling keeps its default zero vector until set elsewhere.
    /// </summary>
    public SubMeshData(SuperTextMesh stm)
    {
        refMat = stm.textMaterial;
        refFont = stm.font;
        refFilter = stm.filterMode;
    }
    public SubMeshData(SuperTextMesh stm, STMTextInfo info)
    {
        refMat = info.materialData != null ? info.materialData.material : stm.textMaterial;
        refFont = info.fontData != null ? info.fontData.font : stm.font;

        // The filter is chosen in this order: quad override, then font override, then the mesh's
        // filter. A quad without an override uses the mesh filter even if its font has one.
        if (info.quadData != null)
        {
            if (info.quadData.overrideFilterMode)
                refFilter = info.quadData.filterMode;
            else
                refFilter = stm.filterMode;
        }
        else if (info.fontData != null)
        {
            if (info.fontData.overrideFilterMode)
                refFilter = info.fontData.filterMode;
            else
                refFilter = stm.filterMode;
        }
        else
        {
            refFilter = stm.filterMode;
        }

        refMask = info.textureData != null ? info.textureData.texture : null;
        maskTiling = info.textureData != null ? info.textureData.tiling : Vector2.one;

        //forcibly acknowledge silhouettes
        if (info.quadData != null && !info.quadData.silhouette)
            refMask = info.quadData.texture;

        // A non-silhouette quad ends up with its texture as both refTex and refMask.
        refTex = info.quadData != null ? info.quadData.texture : null;
    }

    public Material AsMaterial
    {
        get
        {
            // Each read builds a new Material from refMat's shader and properties.
            Material retMat = new Material(refMat.shader);
            retMat.CopyPropertiesFromMaterial(refMat);
            // With no quad texture, the font material's main texture is used instead.
            retMat.SetTexture("_MainTex", refTex ?? refFont.material.mainTexture);
            retMat.SetTexture("_MaskTex", refMask);
            retMat.SetTextureScale("_MaskTex", maskTiling);
            // The filter mode is set on the texture object itself, so every other user of that
            // texture sees the change.
            retMat.mainTexture.filterMode = refFilter;
            return retMat;
        }
    }
}
