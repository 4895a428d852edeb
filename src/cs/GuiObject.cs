using System.Collections.Generic;
using UnityEngine;

namespace cs
{
    /// <summary>
    /// A window (UI) or a part of one (Node) holding GuiControls by ID. A UI object is ticked by
    /// GuiManager; a Node registered with its scene is ticked by that scene.
    /// </summary>
    public class GuiObject : MonoBehaviour
    {
        private GuiObject m_ownerScene = null;
        private EGuiObjectType m_eType = EGuiObjectType.UI;
        private Dictionary<int, GuiControl> m_dictControls = new Dictionary<int, GuiControl>();
        private List<GuiObject> m_listNodes = new List<GuiObject>();

        public GuiObject OwnerScene
        {
            get { return m_ownerScene; }
        }

        public EGuiObjectType GuiObjectType
        {
            get { return m_eType; }
        }

        /// <summary>
        /// Can be called again (list items are set up each time they show). A UI object is its own
        /// scene. a_bRegister adds a Node to its scene's ticked nodes (recycled list items are not).
        /// </summary>
        public void Initialize(GuiObject a_ownerScene, string a_strName, EGuiObjectType a_eType, bool a_bRegister = true)
        {
            _ClearControls();
            m_eType = a_eType;
            m_ownerScene = a_eType == EGuiObjectType.UI ? this : a_ownerScene;
            if (!string.IsNullOrEmpty(a_strName))
            {
                gameObject.name = a_strName;
            }
            GuiControl[] controls = GetComponentsInChildren<GuiControl>(true);
            for (int i = 0; i < controls.Length; ++i)
            {
                if (_FindOwner(controls[i].transform) == this && controls[i].Initialize(this))
                {
                    m_dictControls[controls[i].ID] = controls[i];
                }
            }
            if (a_eType == EGuiObjectType.UI)
            {
                Singleton<GuiManager>.Get().AddGuiObject(this);
            }
            else if (a_bRegister && m_ownerScene != null && !m_ownerScene.m_listNodes.Contains(this))
            {
                m_ownerScene.m_listNodes.Add(this);
            }
        }

        /// <summary>
        /// Null when no control has that ID.
        /// </summary>
        public GuiControl GetControl(int a_nID)
        {
            GuiControl control;
            m_dictControls.TryGetValue(a_nID, out control);
            return control;
        }

        public void Show(bool a_bFade)
        {
            Singleton<GuiManager>.Get().Fade(this, true, a_bFade, null);
        }

        public void Hide(bool a_bFade)
        {
            Singleton<GuiManager>.Get().Fade(this, false, a_bFade, null);
        }

        public void Tick(float a_fElapsed)
        {
            foreach (var kvp in m_dictControls)
            {
                kvp.Value.Tick(a_fElapsed);
            }
            for (int i = m_listNodes.Count - 1; i >= 0; --i)
            {
                if (m_listNodes[i] == null)
                {
                    m_listNodes.RemoveAt(i);
                }
                else
                {
                    m_listNodes[i].Tick(a_fElapsed);
                }
            }
        }

        /// <summary>
        /// A control belongs to the nearest GuiObject above it.
        /// </summary>
        private static GuiObject _FindOwner(Transform a_trans)
        {
            for (Transform trans = a_trans; trans != null; trans = trans.parent)
            {
                GuiObject obj = trans.GetComponent<GuiObject>();
                if (obj != null)
                {
                    return obj;
                }
            }
            return null;
        }

        private void _ClearControls()
        {
            foreach (var kvp in m_dictControls)
            {
                kvp.Value.Clear();
            }
            m_dictControls.Clear();
        }

        private void OnDestroy()
        {
            _ClearControls();
        }
    }
}
