/*
 * Connects a Unity InputField to a Lua callback. Initialize finds the field and subscribes
 * OnValueChanged, which passes each edit's string to whichever LuaFunction is currently assigned.
 * The control owns that function and disposes it when it is replaced or when Clear runs.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

namespace cs
{
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(UnityEngine.UI.Image))]
    [RequireComponent(typeof(InputField))]
    public class GuiInputFiled : GuiControl
    {
        private InputField m_inputFiled;
        private GameObject m_placeHode;

        private Text m_text;

        private LuaFunction m_onValueChanged;

        public GuiInputFiled()
            : base()
        {
        }

        public LuaFunction onValueChanged
        {
            get
            {
                return m_onValueChanged;
            }

            // Disposes the previously held Lua function before storing the new one, so assigning
            // null releases it.
            set
            {
                if (m_onValueChanged != null)
                {
                    m_onValueChanged.Dispose();
                    m_onValueChanged = null;
                }
                m_onValueChanged = value;
            }
        }

        public override bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                m_inputFiled = base.GetComponent<InputField>();
                if (null == m_inputFiled)
                {
                    return false;
                }
                // Without this subscription, edits never reach the Lua callback.
                m_inputFiled.onValueChanged.AddListener(OnValueChanged);
                return true;
            }
            return false;
        }

        public override void Clear()
        {
            // Goes through the setter so the Lua function is disposed before the base cleanup
            // runs.
            onValueChanged = null;
            base.Clear();
        }

        public void Show()
        {
            Show(false, null);
        }

        public void Hide()
        {
            Hide(false, null);
        }

        public void OnValueChanged(string a_str)
        {
            // When no callback is assigned, edits are ignored.
            if (onValueChanged != null)
                onValueChanged.Call(a_str);
        }

        public string Text
        {
            set
            {
                // Works only after a successful Initialize, because the field is looked up there.
                m_inputFiled.text = value;
            }

            get
            {
                return m_inputFiled.text;
            }
        }
    }
}
