// Stand-in for UnityEngine.Renderer, MeshRenderer and SpriteRenderer: no drawing; order and materials kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField] Material[] m_Materials = new Material[0];
        [SerializeField] int m_SortingOrder;
        [SerializeField] string m_SortingLayerName = "Default";
        [SerializeField] bool m_Enabled = true;
        bool m_bInstanced;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
        public string sortingLayerName { get { return m_SortingLayerName; } set { m_SortingLayerName = value; } }
        // Like the engine, the first read of material(s) gives this renderer its own copies.
        public Material[] materials
        {
            get
            {
                if (!m_bInstanced)
                {
                    for (int i = 0; i < m_Materials.Length; i++) m_Materials[i] = m_Materials[i] != null ? new Material(m_Materials[i]) : null;
                    m_bInstanced = true;
                }
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = value ?? new Material[0]; m_bInstanced = true; }
        }
        public Material material { get { Material[] m = materials; return m.Length > 0 ? m[0] : null; } set { materials = new[] { value }; } }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] Color m_Color = Color.white;
        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
        public Color color { get { return m_Color; } set { m_Color = value; } }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Only stored: nothing here moves the body by it, whereas Unity's 2D physics does.
        /// </summary>
        [SerializeField] Vector2 m_Velocity;
        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
    }
}
