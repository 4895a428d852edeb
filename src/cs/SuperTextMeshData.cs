using System.Collections.Generic;
using UnityEngine;

namespace cs
{
    /// <summary>
    /// The Super Text Mesh data assets that rich-text colour tags name: "&lt;c=NAME&gt;" looks NAME
    /// up in textures, then gradients, then colors.
    /// </summary>
    public class SuperTextMeshData : Singleton<SuperTextMeshData>
    {
        public Dictionary<string, STMTextureData> textures = new Dictionary<string, STMTextureData>();
        public Dictionary<string, STMGradientData> gradients = new Dictionary<string, STMGradientData>();
        public Dictionary<string, STMColorData> colors = new Dictionary<string, STMColorData>();

        /// <summary>
        /// Loads the data assets kept as the plug-in keeps them, in Resources/STMTextures,
        /// Resources/STMGradients and Resources/STMColors, each by its asset name.
        /// </summary>
        protected override void _Initialize()
        {
            foreach (STMTextureData tData in Resources.LoadAll<STMTextureData>("STMTextures"))
            {
                textures[tData.name] = tData;
            }
            foreach (STMGradientData tData in Resources.LoadAll<STMGradientData>("STMGradients"))
            {
                gradients[tData.name] = tData;
            }
            foreach (STMColorData tData in Resources.LoadAll<STMColorData>("STMColors"))
            {
                colors[tData.name] = tData;
            }
        }

        protected override void _Clear()
        {
            textures.Clear();
            gradients.Clear();
            colors.Clear();
        }
    }
}
