/*
 * Connects a Unity Slider to Lua and lets its fill image be swapped for a sprite loaded by path.
 * Initialize requires a Slider whose fill rect has an Image among its children, and it fails
 * otherwise. The slider's value-changed event is forwarded to the stored LuaFunction with the new
 * value. SetFrontSprite asks AssetManager for the sprite. When that load is still in progress, it
 * raises a flag that Update polls each frame until the asset is done or has failed.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using Debugger;

namespace cs
{
    [RequireComponent(typeof(Slider))]
    [RequireComponent(typeof(RectTransform))]
    public class GuiSlider : GuiControl
    {
        // UI
        Slider                  m_slider;
        /// <summary>
        /// The first Image found under the slider's fill rect. Loaded sprites are assigned to it.
        /// </summary>
        Image                   m_image;
        
        // 资源
        AssetObj                m_asset;
        /// <summary>
        /// True only while m_asset is still loading. Update stops polling once it is cleared.
        /// </summary>
        bool                    m_bWaitSpriteLoad;

        //监听者
        LuaFunction             m_onValueChange;

        /// <summary>
        /// Writes go through Slider.value, which Unity clamps to the slider's range and which fires
        /// onValueChanged when the value changes. With min 0 and max 1, setting 1.5 stores 1, and
        /// Lua also hears values written from code.
        /// </summary>
        public float progress
        {
            set
            {
                m_slider.value = value;
            }
            get
            {
                return m_slider.value;
            }
        }

        public float minValue
        {
            set
            {
                m_slider.minValue = value;
            }
            get
            {
                return m_slider.minValue;
            }
        }

        public float maxValue
        {
            set
            {
                m_slider.maxValue = value;
            }
            get
            {
                return m_slider.maxValue;
            }
        }

        public bool interactable
        {
            set
            {
                m_slider.interactable = value;
            }
            get
            {
                return m_slider.interactable;
            }
        }

        /// <summary>
        /// Write-only. The previous function is disposed before the new one is stored, and null
        /// just clears it.
        /// </summary>
        public LuaFunction OnValueChange
        {
            set
            {
                if (m_onValueChange != null)
                {
                    m_onValueChange.Dispose();
                    m_onValueChange = null;
                }
                m_onValueChange = value;
            }
        }

        #region GuiProgressBarControl

        /// <summary>
        /// Returns true only when both the slider and a fill Image are found. The Lua forwarder is
        /// attached only in that case.
        /// </summary>
        override public bool Initialize(GuiObject a_object)
        {
            if (base.Initialize(a_object))
            {
                m_slider = GetComponent<Slider>();

                if (m_slider != null)
                {
                    var images = m_slider.fillRect.GetComponentsInChildren<Image>() ;
                    if (images.Length > 0)
                    {
                        m_image = images[0];
                    }

                    if (m_image != null)
                    {
                        m_slider.onValueChanged.AddListener(delegate (float value)
                        {
                            if (m_onValueChange != null)
                            {
                                m_onValueChange.BeginPCall();
                                m_onValueChange.Push( value );
                                m_onValueChange.PCall();
                                m_onValueChange.EndPCall();
                            }
                        });
                        return true;
                    }
                }

                return false;
            }
            
            return false;
        }

        override public void Clear()
        {
            OnValueChange = null;
            base.Clear();
            m_slider = null;
        }

        /// <summary>
        /// Polls a pending sprite load once per frame. Any state other than Error or Done leaves
        /// the flag set, so polling continues.
        /// </summary>
        void Update()
        {
           if (m_bWaitSpriteLoad && m_asset != null)
            {
                if (m_asset.LoadState == EAssetLoadState.Error)
                {
                    //加载失败了，不能让m_bWaitSpriteLoad为true
                    Singleton<AssetManager>.Get().DestroyObject(m_asset);
                    m_asset = null;
                    m_image.sprite = null;
                    m_bWaitSpriteLoad = false;
                }
                else if (m_asset.LoadState == EAssetLoadState.Done)
                {
                    m_image.sprite = m_asset.Obj as Sprite;
                    m_bWaitSpriteLoad = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Requesting the path already held returns at once, even while it is still loading. A
        /// different path releases the current asset before the new request.
        /// </summary>
        public void SetFrontSprite(string a_strPath)
        {
            if (m_asset != null)
            {
                if (m_asset.path == a_strPath)
                {
                    return;
                }
                Singleton<AssetManager>.Get().DestroyObject(m_asset);
                m_asset = null;
            }

            // Cleared before the new request, so a load still running for the released asset is no
            // longer polled.
            m_bWaitSpriteLoad = false;
            m_asset = Singleton<AssetManager>.Get().CreateObject(a_strPath, typeof(Sprite), true, false);
            // The immediate state decides what happens: Error releases the asset and empties the
            // image, Done applies the sprite now, and Loading leaves it for Update.
            if (m_asset.LoadState == EAssetLoadState.Error)
            {
                //加载失败了，不能让m_bWaitSpriteLoad为true
                Singleton<AssetManager>.Get().DestroyObject(m_asset);
                m_asset = null;
                m_image.sprite = null;
            }
            else if (m_asset.LoadState == EAssetLoadState.Done)
            {
                m_image.sprite = m_asset.Obj as Sprite;
            }
            else if (m_asset.LoadState == EAssetLoadState.Loading)
            {
                m_bWaitSpriteLoad = true;
            }
        }
    }

}
