using LuaInterface;

namespace cs
{
    /// <summary>
    /// A control inside a GuiObject, found there by its ID. Subclasses run their own setup only when
    /// the base Initialize returns true.
    /// </summary>
    public class GuiControl : UserData
    {
        [UnityEngine.SerializeField]
        private int m_nID = 0;
        private GuiObject m_owner = null;

        public int ID
        {
            get { return m_nID; }
        }

        public GuiObject Owner
        {
            get { return m_owner; }
        }

        public virtual bool Initialize(GuiObject a_object)
        {
            if (a_object == null)
            {
                return false;
            }
            m_owner = a_object;
            return true;
        }

        /// <summary>
        /// Null when the control is not a button.
        /// </summary>
        public GuiButton ToButton()
        {
            return this as GuiButton;
        }

        public virtual void Clear()
        {
            m_owner = null;
        }

        public virtual void Tick(float a_fElapsed)
        {
        }

        /// <summary>
        /// With a_bFade the control fades in over GuiManager's fade time; a_onFinished is called
        /// when it is shown.
        /// </summary>
        public void Show(bool a_bFade, LuaFunction a_onFinished)
        {
            Singleton<GuiManager>.Get().Fade(this, true, a_bFade, a_onFinished);
        }

        public void Hide(bool a_bFade, LuaFunction a_onFinished)
        {
            Singleton<GuiManager>.Get().Fade(this, false, a_bFade, a_onFinished);
        }

        /// <summary>
        /// True while the control fades in or out.
        /// </summary>
        public bool IsPlaying()
        {
            return Singleton<GuiManager>.Get().IsFading(this);
        }
    }
}
