using System.Collections.Generic;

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

        protected override void _Initialize()
        {
        }

        protected override void _Clear()
        {
            textures.Clear();
            gradients.Clear();
            colors.Clear();
        }
    }
}
