// Stands in for UnityEngine.Networking.UnityWebRequest: real HTTP on 127.0.0.1 and elsewhere, run asynchronously and polled through isDone; as in the engine, a reply shows only at a frame boundary.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient ms_client = new HttpClient(new SocketsHttpHandler { UseProxy = false }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        // Replies in since the last frame; the frame loop shows them (isDone, error, data) before the frame's scripts run.
        static readonly List<Action> ms_replies = new List<Action>();

        static UnityWebRequest()
        {
            FrameLoop.onEngineUpdate += () =>
            {
                Action[] replies;
                lock (ms_replies) { replies = ms_replies.ToArray(); ms_replies.Clear(); }
                foreach (Action a in replies) a();
            };
        }

        readonly string m_method;
        readonly Dictionary<string, string> m_headers = new Dictionary<string, string>();
        readonly Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        bool m_bDone;

        public UnityWebRequest(string a_url, string a_method)
        {
            url = a_url;
            m_method = a_method;
        }

        public UnityWebRequest(string a_url, string a_method, DownloadHandler a_downloadHandler, UploadHandler a_uploadHandler) : this(a_url, a_method)
        {
            downloadHandler = a_downloadHandler;
            uploadHandler = a_uploadHandler;
        }

        public const string kHttpVerbPOST = "POST";

        public string url { get; set; }
        /// <summary>Seconds; 0 waits for ever.</summary>
        public int timeout { get; set; }
        public UploadHandler uploadHandler { get; set; }
        /// <summary>
        /// Each request starts with a plain download handler here, while the engine's constructors
        /// that take no handlers leave downloadHandler null until one is set.
        /// </summary>
        public DownloadHandler downloadHandler { get; set; } = new DownloadHandler();
        public bool isDone { get { return m_bDone; } }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }

        public static UnityWebRequest Get(string a_url) { return new UnityWebRequest(a_url, "GET"); }
        public static UnityWebRequest Head(string a_url) { return new UnityWebRequest(a_url, "HEAD"); }

        /// <summary>A header of the reply (Content-Length ...), null when absent or not yet in.</summary>
        public string GetResponseHeader(string a_name)
        {
            string v;
            return m_bDone && m_responseHeaders.TryGetValue(a_name, out v) ? v : null;
        }

        public void SetRequestHeader(string a_name, string a_value)
        {
            m_headers[a_name] = a_value;
        }

        /// <summary>Starts the request and returns at once; isDone turns true at the first frame after the reply is in.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            Task.Run(_Run);
            return new UnityWebRequestAsyncOperation(this);
        }

        async Task _Run()
        {
            Action reply;
            try
            {
                HttpRequestMessage msg = new HttpRequestMessage(new HttpMethod(m_method), url);
                if (uploadHandler != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.data);
                    msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
                }
                foreach (KeyValuePair<string, string> h in m_headers)
                {
                    if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value) && msg.Content != null)
                        msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                if (timeout > 0)
                    m_cancel.CancelAfter(timeout * 1000);
                using (HttpResponseMessage res = await ms_client.SendAsync(msg, m_cancel.Token))
                {
                    foreach (KeyValuePair<string, IEnumerable<string>> h in res.Headers)
                        m_responseHeaders[h.Key] = string.Join(", ", h.Value);
                    foreach (KeyValuePair<string, IEnumerable<string>> h in res.Content.Headers)
                        m_responseHeaders[h.Key] = string.Join(", ", h.Value);
                    byte[] body = await res.Content.ReadAsByteArrayAsync(m_cancel.Token);
                    long code = (long)res.StatusCode;
                    string httpError = code >= 400 ? string.Format("HTTP/1.1 {0} {1}", code, res.ReasonPhrase) : null;
                    reply = () =>
                    {
                        responseCode = code;
                        isHttpError = httpError != null;
                        error = httpError;
                        downloadHandler.data = body;
                        downloadHandler.isDone = true;
                    };
                }
            }
            catch (Exception e)
            {
                string networkError = m_cancel.IsCancellationRequested ? "Request timeout" : e.Message;
                reply = () =>
                {
                    isNetworkError = true;
                    error = networkError;
                };
            }
            lock (ms_replies) ms_replies.Add(() => { reply(); m_bDone = true; });
        }

        public void Dispose()
        {
            m_cancel.Cancel();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequestAsyncOperation(UnityWebRequest a_request) { webRequest = a_request; }
        public UnityWebRequest webRequest { get; private set; }
        public override bool isDone { get { return webRequest.isDone; } }
    }

    public class UploadHandler
    {
        public byte[] data;
        public string contentType;
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] a_data) { data = a_data; }
    }

    public class DownloadHandler
    {
        public bool isDone;
        public byte[] data;

        public string text { get { return data == null ? null : System.Text.Encoding.UTF8.GetString(data); } }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }
}
