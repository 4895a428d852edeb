/*
 * Sends HTTP POST requests whose bodies are base64 text and tracks them until they finish. A Post
 * overload writes the target address into the shared url field and then calls _Send, which reads
 * that field, so the two steps must stay in that order. The returned request is handed to an
 * AddListener overload, which takes a pooled HttpListener and keeps it in m_listListener. Tick
 * polls every tracked request, decodes a finished body from base64 and calls the C# or Lua success
 * or failure callbacks. After dispatch, RemoveListener or RemoveAllListener, the listener's
 * callbacks are cleared and it goes back to the pool.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using System;
using UnityEngine.Networking;
using LuaInterface;

namespace cs
{
    //Http传输
    public class CSHttpServer : Singleton<CSHttpServer>, IUpdate
    {
        //响应回调
        public delegate void OnRespondDelegate(byte[] rsp);
        [HideInInspector]
        public OnRespondDelegate OnRespond;

        //Http监听对象的池
        ObjectPool<HttpListener> m_poolListener;
        //用于监听http响应
        List<HttpListener> m_listListener;

        //是个地址 当调接口就设置成调用接口的地址，可直接赋值
        public string url = "http://203.0.113.10:9550/register";

        //授权码
        public string accessToken { set; get; }

        /// <summary>
        /// Only the Post overload taking address, port and byte array reads this flag; _Initialize
        /// sets it to false.
        /// </summary>
        public bool isHttps { set; get; }

        //Http发送消息
        [NoToLua]
        public UnityWebRequest Post<T>(string msgName, string a_addr, string a_port, T msg, int a_timeout = 0)
        {
            // Underscores in the message name become path separators, so "user_login" becomes the
            // path "user/login"; the format's placeholders put a_addr first, then a_port, then
            // that path.
            msgName = msgName.Replace("_", "/");
            url = string.Format("http://{2}:{0}/{1}", a_port, msgName, a_addr);

            // Protobuf-serializes msg; a null msg yields null bytes, which Convert.ToBase64String
            // in _Send rejects with ArgumentNullException.
            byte[] bytedata = CSPacket.Serialize(msg);//序列化
            // _Send reads the url field just set above, so nothing may change url between these
            // two calls.
            return _Send(bytedata, a_timeout);
        }

        public UnityWebRequest Post(string msgName, string a_addr, string a_port, byte[] msg, int a_timeout = 0)
        {
            msgName = msgName.Replace("_", "/");

            // isHttps only picks the scheme; address, port and path are formatted the same way in
            // both branches.
            if (isHttps)
            {
                url = string.Format("https://{2}:{0}/{1}", a_port, msgName, a_addr);
            }
            else
            {
                url = string.Format("http://{2}:{0}/{1}", a_port, msgName, a_addr);
            }

            return _Send(msg, a_timeout);
        }


        public UnityWebRequest Post(string a_url, byte[] msg, int  a_timeout=0)
        {
            // The given address is used as is, scheme included, and overwrites url for _Send to
            // read.
            url = a_url;

            return _Send(msg, a_timeout);
        }

        //主循环
        public void Tick(float a_fElapsed)
        {
            // Every tracked request is polled; one that has not finished stays in the list for the
            // next call.
            for (int i = 0; i < m_listListener.Count; i++)
            {
                HttpListener hc = m_listListener[i];
                // Listeners whose req is null are skipped and stay in the list.
                if (hc != null && hc.req!=null && hc.req.isDone)
                {
                    // Network and HTTP errors both go to the C# and Lua failure callbacks with the
                    // request's error text; no success callback runs in this branch.
                    if (hc.req.isNetworkError || hc.req.isHttpError)
                    {
                        Logger.Error("发送消息：{0} 网络错误----->{1}", hc.req.url, hc.req.error);
                        if (hc.onFailed != null)
                        {
                            hc.onFailed(hc.req.error);
                        }
                        if (hc.OnLuaFailed != null)
                        {
                            hc.OnLuaFailed.Call<string>(hc.req.error);
                        }
                        // Disposing and nulling req here means the shared cleanup below sees a
                        // listener with no request.
                        hc.req.Dispose();
                        hc.req = null;
                        
                    } else if (hc.req.downloadHandler.isDone)
                    {
                        // The body is read as base64 text because _Send also posts base64; a body
                        // that is not base64 is reported through the failure callbacks.
                        string t = hc.req.downloadHandler.text;
                        byte[] resdata = null;
                        try
                        {
                            resdata = Convert.FromBase64String(t);
                        }
                        catch (FormatException e)
                        {
                            Logger.Error("发送消息：{0} 响应解析错误----->{1}", hc.req.url, e.Message);
                            if (hc.onFailed != null)
                            {
                                hc.onFailed(e.Message);
                            }
                            if (hc.OnLuaFailed != null)
                            {
                                hc.OnLuaFailed.Call<string>(e.Message);
                            }
                        }
                        // resData is stored on the listener so the Lua success callback, which
                        // receives the listener itself, can read the bytes; _RemoveListenerHandler
                        // clears it right after dispatch, so it is only valid during the callback.
                        hc.resData = resdata;
                        hc.req.Dispose();
                        hc.req = null;
                        // After a base64 failure resdata stays null, so neither success callback
                        // fires once the failure callbacks have run.
                        if (resdata != null && hc.onSuccess != null)
                        {

                            hc.onSuccess(resdata);
                        }

                        if (resdata != null && hc.OnLuaSuccess != null)
                        {

                            hc.OnLuaSuccess.Call<HttpListener>(hc);
                        }

                    }
                    // Reached for every finished request, including one that neither errored nor
                    // has a finished download handler; such a request gets no callback. The
                    // listener is released first and cleared next, so the pool's next Get hands
                    // out one with no leftover callbacks.
                    m_poolListener.Release(hc);

                    _RemoveListenerHandler(hc);

                    // Removing at i shifts later entries down, so i-- makes the loop check index i
                    // again; e.g. with three listeners and the first one done, the former second
                    // moves to index 0 and is checked next.
                    m_listListener.RemoveAt(i);
                    i--;
                }
            }
        }

        //添加监听
        //UnityWebRequest a_req创建监听的req
        //System.Action<string> a_onSuccess  成功后的回调
        //System.Action<string> a_onTimeOut  失败后的回调
        [NoToLua]
        public void AddListener(UnityWebRequest a_req, System.Action<byte[]> a_onSuccess, System.Action<string> a_onTimeOut)
        {
            // Nothing is tracked when the request or the success callback is null; the failure
            // callback may be null and is then skipped in Tick. The success callback receives the
            // base64-decoded response bytes.
            if (a_req != null && a_onSuccess != null)
            {
                HttpListener hc = m_poolListener.Get();
                hc.req = a_req;
                hc.onSuccess = a_onSuccess;
                hc.onFailed = a_onTimeOut;
                m_listListener.Add(hc);
            }
        }

        /// <summary>
        /// Lua counterpart: the success function is called with the HttpListener, whose resData
        /// holds the decoded bytes, and the failure function with the error text. As in the C#
        /// overload, nothing is tracked without a request and a success function.
        /// </summary>
        public void AddListener(UnityWebRequest a_req, LuaFunction a_onSuccess, LuaFunction a_onFailed)
        {
            if (a_req != null && a_onSuccess!=null)
            {
                HttpListener hc = m_poolListener.Get();
                hc.req = a_req;
                hc.OnLuaSuccess = a_onSuccess;
                hc.OnLuaFailed = a_onFailed;
                m_listListener.Add(hc);
            }
        }

        //移除监听
        public void RemoveListener(UnityWebRequest a_req)
        {
            // Only the first listener holding this exact request object is removed: the request is
            // disposed, the callbacks cleared and the listener returned to the pool, so none of
            // its callbacks fire later. An untracked request is only logged, not disposed.
            int n = m_listListener.FindIndex((value)=> { return value.req == a_req; });
            if (n >= 0)
            {
                if(a_req!=null)
                {
                    a_req.Dispose();
                }
                HttpListener hl = m_listListener[n];

                _RemoveListenerHandler(hl);

                m_poolListener.Release(hl);
                m_listListener.RemoveAt(n);
            }
            else
            {
                Logger.Error("不存在监听");
            }
        }

        //移除所有监听
        public void RemoveAllListener()
        {
            // Requests are gathered first and disposed only after every listener has been cleared
            // and released and the list emptied, so the list is already empty if a Dispose throws.
            List<UnityWebRequest>  mreqs = ListPool<UnityWebRequest>.Get();
            for (int i = 0; i < m_listListener.Count; i++)
            {
                HttpListener hc = m_listListener[i];
                if (hc != null && hc.req!=null)
                {
                    mreqs.Add(hc.req);
                }
            }

            for (int i = 0; i < m_listListener.Count; i++)
            {
                HttpListener hc = m_listListener[i];
                if (hc != null)
                {
                    _RemoveListenerHandler(hc);
                    m_poolListener.Release(hc);
                }
            }
            m_listListener.Clear();

            // An exception from any Dispose stops the remaining disposals and is discarded; the
            // finally block still returns the pooled list.
            try
            {
                for(int i=0;i< mreqs.Count; i++)
                {
                    mreqs[i].Dispose();
                }
            }
            catch(Exception )
            {

            }
            finally
            {
                ListPool<UnityWebRequest>.Release(mreqs);
            }

        }

        /// <summary>
        /// Drops the C# and Lua callbacks and the response bytes but leaves req alone; callers
        /// dispose or null the request themselves.
        /// </summary>
        protected void _RemoveListenerHandler(HttpListener a_listener)
        {
            if (a_listener != null)
            {
                a_listener.onSuccess = null;
                a_listener.OnLuaSuccess = null;
                a_listener.onFailed = null;
                a_listener.OnLuaFailed = null;
                a_listener.resData = null;
            }
        }

        protected override void _Initialize()
        {
            // The pool has no get or release hooks, so listeners come back as they were released
            // and _RemoveListenerHandler does the resetting.
            m_poolListener = new ObjectPool<HttpListener>(null, null, null);
            m_listListener = new List<HttpListener>();
            isHttps = false;

        }

        /// <summary>
        /// Does nothing, so tracked requests are not disposed here; RemoveAllListener does that.
        /// </summary>
        protected override void _Clear()
        {
        }

        /// <summary>
        /// Builds and starts a POST to the current url. The payload is base64-encoded and sent as
        /// UTF-8 text, e.g. 3 bytes become 4 characters, mirroring the base64 decode of the
        /// response in Tick. The returned request is already sent; pass it to AddListener to
        /// receive the result.
        /// </summary>
        UnityWebRequest _Send(byte[] a_data, int  a_timeout)
        {
            string base64String = Convert.ToBase64String(a_data);
            UnityWebRequest req = new UnityWebRequest(url, UnityWebRequest.kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(System.Text.Encoding.UTF8.GetBytes(base64String)));
            req.uploadHandler.contentType = "application/json";

            // A timeout of 0, the default in every Post overload, leaves UnityWebRequest without a
            // time limit; other values are seconds.
            req.timeout = a_timeout;

            // The token is the whole Authorization header value with no scheme prefix added; a
            // null or empty token sends no header.
            if (!string.IsNullOrEmpty(accessToken))
            {
                req.SetRequestHeader("Authorization", accessToken);
            }

            req.SendWebRequest();

            return req;
        }
    }
  }
