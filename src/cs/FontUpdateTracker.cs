/*
 * Keeps a static registry that maps each font to the set of handlers that want to know when that
 * font's texture is rebuilt. One callback is subscribed to Font.textureRebuilt only while at least
 * one font is tracked. The first TrackText on an empty registry subscribes it, and the UntrackText
 * that removes the last font unsubscribes it. When the event fires, RebuildForFont calls
 * FontTextureChanged on each non-null handler registered for that font. The list overloads apply
 * the single-font calls to each entry in turn.
 */
using UnityEngine;
using System.Collections.Generic;

namespace cs
{
    /// <summary>
    /// 监控Font是否变化
    /// </summary>
    public static class FontUpdateTracker
    {
        /// <summary>
        /// Cached delegate, so the same instance is added to and removed from Font.textureRebuilt.
        /// It is reset to null once unsubscribed.
        /// </summary>
        static System.Action<Font> m_callbcak = null;
        /// <summary>
        /// Per-font handler sets. A HashSet keeps one handler from being registered twice for the
        /// same font.
        /// </summary>
        static Dictionary<Font, HashSet<IFontUpdateHandler>> m_Tracked = new Dictionary<Font, HashSet<IFontUpdateHandler>>();
        /// <summary>
        /// Event target. A font with no entry leaves arrHandlers null, so rebuilds of untracked
        /// fonts are ignored.
        /// </summary>
        private static void RebuildForFont(Font f)
        {
            HashSet<IFontUpdateHandler> arrHandlers;
            m_Tracked.TryGetValue(f, out arrHandlers);
            if (arrHandlers != null)
            {
                foreach (IFontUpdateHandler handler in arrHandlers)
                {
                    if (handler != null)
                    {
                        handler.FontTextureChanged();
                    }
                }
            }
        }
        /// <summary>
        /// 监听文本对象的字体是否发生变化，如果变化则会触发FontTextureChanged方法
        /// </summary>
        /// <param name="a_handler"></param>
        public static void TrackText(Font a_font, IFontUpdateHandler a_handler)
        {
            //容错
            if (a_handler == null || a_font == null)
            {
                // A null font or handler is ignored without error.
                return;
            }
            HashSet<IFontUpdateHandler> arrHandlers;
            // The subscription happens only when the first font is added to an empty registry. The
            // callback is therefore attached once, however many fonts follow.
            if (!m_Tracked.TryGetValue(a_font, out arrHandlers))
            {
                //容器为空
                if (m_Tracked.Count == 0)
                {
                    //创建监听
                    if (m_callbcak == null)
                    {
                        m_callbcak = RebuildForFont;
                    }
                    //注册监听
                    Font.textureRebuilt += m_callbcak;
                }
                //创建指定字体的处理对象容器
                arrHandlers = new HashSet<IFontUpdateHandler>();
                m_Tracked.Add(a_font, arrHandlers);
            }
            //寻找指定对象
            if (!arrHandlers.Contains(a_handler))
            {
                arrHandlers.Add(a_handler);
            }
        }

        public static void TrackText(List<Font> a_arrFonts, IFontUpdateHandler a_handler)
        {
            // A null or empty list, or a null handler, does nothing. Null fonts inside the list
            // are skipped by the single-font overload.
            if(a_arrFonts != null && a_arrFonts.Count > 0 && a_handler != null)
            {
                for(int i = 0; i < a_arrFonts.Count; i++)
                {
                    TrackText(a_arrFonts[i], a_handler);
                }
            }
        }

        /// <summary>
        /// 取消监听文本对象的字体是否发生变化
        /// </summary>
        /// <param name="a_handler"></param>
        public static void UntrackText(Font a_font, IFontUpdateHandler a_handler)
        {
            //容错
            if (a_font == null || a_handler == null)
            {
                return;
            }
            HashSet<IFontUpdateHandler> arrHandlers;
            m_Tracked.TryGetValue(a_font, out arrHandlers);
            if (arrHandlers != null)
            {
                // Removing a handler that is not registered is harmless, and the emptiness checks
                // below still run.
                arrHandlers.Remove(a_handler);
                //如果已经空了，那就将指定字体移除掉
                if (arrHandlers.Count == 0)
                {
                    // Dropping empty sets keeps m_Tracked.Count equal to the number of fonts with
                    // at least one handler, which the unsubscribe test below relies on.
                    m_Tracked.Remove(a_font);
                    //没有可监听字体，那就取消监听
                    if (m_Tracked.Count == 0 && m_callbcak != null)
                    {
                        // Mirrors the subscription in TrackText. A later TrackText on the empty
                        // registry creates and attaches a fresh delegate.
                        Font.textureRebuilt -= m_callbcak;
                        m_callbcak = null;
                    }
                }
            }
        }

        public static void UntrackText(List<Font> a_arrFonts, IFontUpdateHandler a_handler)
        {
            if (a_arrFonts != null && a_arrFonts.Count > 0 && a_handler != null)
            {
                for (int i = 0; i < a_arrFonts.Count; i++)
                {
                    UntrackText(a_arrFonts[i], a_handler);
                }
            }
        }
    }
}
