// Stand-in for the Unity engine: WWW and WWWForm.
// Real HTTP through System.Net.Http with every host mapped by HostSetting; file:// URLs read the
// file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }

        // application/x-www-form-urlencoded body
        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }

    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();

        readonly string m_Url;
        readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        volatile bool m_Done;
        byte[] m_Bytes = new byte[0];
        string m_Error;

        public WWW(string url)
        {
            m_Url = url;
            Start(null);
        }

        public WWW(string url, WWWForm form)
        {
            m_Url = url;
            Start(form.data);
        }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Done; } }
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }

        public string text
        {
            get
            {
                if (!m_Done) return "";
                string s = Encoding.UTF8.GetString(m_Bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        // A blank texture (nothing is decoded); a PNG gives it its size.
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                int width = 1, height = 1;
                if (b.Length >= 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                {
                    width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                    height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                }
                return new Texture2D(width, height);
            }
        }

        public static string UnEscapeURL(string s)
        {
            return WebUtility.UrlDecode(s);
        }

        void Start(byte[] postData)
        {
            Task.Run(async () =>
            {
                try
                {
                    Uri uri = new Uri(m_Url);
                    if (uri.IsFile)
                    {
                        m_Bytes = File.ReadAllBytes(uri.LocalPath);
                        return;
                    }
                    string host;
                    int port;
                    // Unity's WWW sends the request to the host in the URL; this stub sends it to
                    // the host and port that HostSetting.Map gives, with 80 for an http URL that
                    // names no port.
                    HostSetting.Map(uri.Host, uri.IsDefaultPort && uri.Scheme == "http" ? 80 : uri.Port, out host, out port);
                    UriBuilder mapped = new UriBuilder(uri) { Host = host, Port = port };
                    HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, mapped.Uri);
                    if (postData != null)
                    {
                        request.Content = new ByteArrayContent(postData);
                        request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                    }
                    using (HttpResponseMessage response = await s_Client.SendAsync(request, m_Cancel.Token))
                    {
                        m_Bytes = await response.Content.ReadAsByteArrayAsync();
                        if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    m_Error = e.Message;
                }
                finally
                {
                    m_Done = true;
                }
            });
        }

        public void Dispose()
        {
            m_Cancel.Cancel();
        }
    }
}
