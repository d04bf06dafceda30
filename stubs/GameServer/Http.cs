// Stand-in for the game's web pages: the server list, the login notice, the password fetch and the
// payment order pages (an order is made and kept unpaid; the pay callback always refuses). Plain
// HTTP/1.1, one request per connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace GameServer
{
    public class HttpPages
    {
        private readonly Server m_Server;

        public HttpPages(Server server)
        {
            m_Server = server;
        }

        public void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    string method;
                    string target;
                    Dictionary<string, string> headers;
                    if (!ReadHead(stream, out method, out target, out headers))
                    {
                        return;
                    }
                    byte[] body = new byte[0];
                    string lengthText;
                    if (headers.TryGetValue("content-length", out lengthText))
                    {
                        // A body sent chunked, without Content-Length, is read here as empty,
                        // where an HTTP/1.1 server has to accept chunked request bodies.
                        body = new byte[int.Parse(lengthText)];
                        ReadFull(stream, body);
                    }

                    // A request through a proxy (http_proxy pointed here) names the whole address.
                    if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                    {
                        target = new Uri(target).PathAndQuery;
                    }
                    string path = target;
                    Dictionary<string, string> form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    int query = target.IndexOf('?');
                    if (query >= 0)
                    {
                        path = target.Substring(0, query);
                        ParseUrlEncoded(target.Substring(query + 1), form);
                    }
                    string contentType;
                    headers.TryGetValue("content-type", out contentType);
                    ParseBody(body, contentType, form);

                    byte[] photo = Photo(path);
                    if (photo != null)
                    {
                        Server.Log("http " + method + " " + path + " -> 200 (" + photo.Length + " bytes)");
                        WriteAnswer(stream, 200, photo, "image/jpeg");
                        return;
                    }
                    int status;
                    string answer = Answer(path, form, out status);
                    Server.Log("http " + method + " " + path + " -> " + status + " " + answer);
                    WriteAnswer(stream, status, answer);
                }
            }
            catch (Exception e)
            {
                Server.Log("http error: " + e.Message);
            }
        }

        private string Answer(string path, Dictionary<string, string> form, out int status)
        {
            status = 200;
            switch (path.ToLowerInvariant())
            {
                case "/racutilityweb/getloginaddrport4multizone.aspx":
                    return ServerList(Field(form, "CntType"), Field(form, "CntVersion"));
                case "/racutilityweb/getloginbroad.aspx":
                    return Field(form, "Lang") == "Cn" ? m_Server.Settings.NoticeCn : m_Server.Settings.NoticeEn;
                case "/gameuserabout/gamepassfetch.aspx":
                    return PassFetch(Field(form, "account"));
                case "/ractradeweb/alipaytrade.aspx":
                    return Order(form, "ProductId_Ali");
                case "/ractradeweb/googletrade.aspx":
                    return Order(form, "ProductId_GooglePlay");
                case "/ractradeweb/aibeitrade.aspx":
                    return Order(form, "ProductId_AiBei");
                case "/ractradeweb/googlecallback.aspx":
                    return "{\"Result\":\"0\",\"ErrMsg\":\"Payment is not available on this server.\"}";
                default:
                    string page = Plugins.Page(path.ToLowerInvariant());
                    if (page != null)
                    {
                        return page;
                    }
                    status = 404;
                    return "Not found";
            }
        }

        /// <summary>
        /// A portrait a player uploaded, as GameDefine.PORTRAIT_SERVER_URL names it, or null.
        /// </summary>
        private byte[] Photo(string path)
        {
            const string prefix = "/photo/1/";
            if (!path.StartsWith(prefix, StringComparison.Ordinal))
            {
                return null;
            }
            foreach (Player p in m_Server.Accounts.All)
            {
                byte[] bytes;
                if (p.Uploads.TryGetValue(path.Substring(prefix.Length), out bytes))
                {
                    return bytes;
                }
            }
            return null;
        }

        /// <summary>
        /// "id=name,addr,port;" per zone, or "0" for an unknown client type or a version older than
        /// the oldest one served.
        /// </summary>
        private string ServerList(string cntType, string cntVersion)
        {
            if ((cntType != "RacAndroid" && cntType != "RacIOS") || CompareVersion(cntVersion, m_Server.Settings.MinVersion) < 0)
            {
                return "0";
            }
            return "1=" + m_Server.Settings.ServerName + "," + m_Server.Settings.Host + "," + Settings.NamedAgentPort + ";";
        }

        /// <summary>
        /// A new unpaid order for the account, product and price the form sends, answered with its
        /// OrderID; a product that is not in the pay channel's column of DiamondsInfo is refused.
        /// </summary>
        private string Order(Dictionary<string, string> form, string productColumn)
        {
            string product = Field(form, "GoodsID");
            if (!Tables.Rows("DiamondsInfo").Exists(row => Tables.Text(row, productColumn) == product))
            {
                return "{\"Result\":\"0\",\"ErrMsg\":\"Unknown product " + product + ".\"}";
            }
            int orderID;
            lock (m_Server.Orders)
            {
                m_Server.Orders.Add(new Order { Account = Field(form, "GameAccount"), Product = product, Price = Field(form, "TotalFee") });
                orderID = m_Server.Orders.Count;
            }
            Server.Log("order " + orderID + " for " + Field(form, "GameAccount") + ": " + product + " at " + Field(form, "TotalFee") + ", unpaid");
            return "{\"Result\":\"1\",\"OrderID\":\"" + orderID + "\"}";
        }

        /// <summary>
        /// "1" once the password has gone to the account's mail (the account name is the mail
        /// address); "201:..." when there is no such account.
        /// </summary>
        private string PassFetch(string account)
        {
            string password = m_Server.Accounts.PasswordOf(account);
            if (password == null)
            {
                return "201:No such account";
            }
            Server.Log("mail to " + account + ": your password is " + password);
            return "1";
        }

        /// <summary>
        /// Compares "a.b.c" versions part by part; a malformed one counts as older than any.
        /// </summary>
        public static int CompareVersion(string a, string b)
        {
            int[] va = ParseVersion(a);
            int[] vb = ParseVersion(b);
            if (va == null)
            {
                return vb == null ? 0 : -1;
            }
            if (vb == null)
            {
                return 1;
            }
            for (int i = 0; i < 3; i++)
            {
                if (va[i] != vb[i])
                {
                    return va[i] < vb[i] ? -1 : 1;
                }
            }
            return 0;
        }

        private static int[] ParseVersion(string v)
        {
            string[] parts = (v ?? string.Empty).Split('.');
            if (parts.Length != 3)
            {
                return null;
            }
            int[] numbers = new int[3];
            for (int i = 0; i < 3; i++)
            {
                if (!int.TryParse(parts[i], out numbers[i]))
                {
                    return null;
                }
            }
            return numbers;
        }

        private static string Field(Dictionary<string, string> form, string name)
        {
            string value;
            return form.TryGetValue(name, out value) ? value : string.Empty;
        }

        private static bool ReadHead(Stream stream, out string method, out string target, out Dictionary<string, string> headers)
        {
            method = null;
            target = null;
            headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            MemoryStream head = new MemoryStream();
            int matched = 0;
            while (matched < 4)
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    return false;
                }
                head.WriteByte((byte)b);
                matched = (b == (matched % 2 == 0 ? '\r' : '\n')) ? matched + 1 : (b == '\r' ? 1 : 0);
            }
            string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] request = lines[0].Split(' ');
            if (request.Length < 2)
            {
                return false;
            }
            method = request[0];
            target = request[1];
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                {
                    headers[lines[i].Substring(0, colon).Trim().ToLowerInvariant()] = lines[i].Substring(colon + 1).Trim();
                }
            }
            return true;
        }

        private static void ReadFull(Stream stream, byte[] buffer)
        {
            int got = 0;
            while (got < buffer.Length)
            {
                int n = stream.Read(buffer, got, buffer.Length - got);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                got += n;
            }
        }

        private static void ParseBody(byte[] body, string contentType, Dictionary<string, string> form)
        {
            if (body.Length == 0)
            {
                return;
            }
            contentType = contentType ?? string.Empty;
            int boundaryAt = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) && boundaryAt >= 0)
            {
                string boundary = "--" + contentType.Substring(boundaryAt + 9).Trim('"', ' ');
                string text = Encoding.UTF8.GetString(body);
                foreach (string part in text.Split(new string[] { boundary }, StringSplitOptions.None))
                {
                    int split = part.IndexOf("\r\n\r\n");
                    int nameAt = part.IndexOf("name=\"");
                    if (split < 0 || nameAt < 0 || nameAt > split)
                    {
                        continue;
                    }
                    int nameEnd = part.IndexOf('"', nameAt + 6);
                    string value = part.Substring(split + 4);
                    if (value.EndsWith("\r\n"))
                    {
                        value = value.Substring(0, value.Length - 2);
                    }
                    form[part.Substring(nameAt + 6, nameEnd - nameAt - 6)] = value;
                }
                return;
            }
            ParseUrlEncoded(Encoding.UTF8.GetString(body), form);
        }

        private static void ParseUrlEncoded(string text, Dictionary<string, string> form)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string name = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
                form[WebUtility.UrlDecode(name)] = WebUtility.UrlDecode(value);
            }
        }

        private static void WriteAnswer(Stream stream, int status, string answer)
        {
            WriteAnswer(stream, status, Encoding.UTF8.GetBytes(answer), "text/plain; charset=utf-8");
        }

        private static void WriteAnswer(Stream stream, int status, byte[] body, string contentType)
        {
            string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\n"
                + "Content-Type: " + contentType + "\r\n"
                + "Content-Length: " + body.Length + "\r\n"
                + "Connection: close\r\n\r\n";
            byte[] headBytes = Encoding.ASCII.GetBytes(head);
            stream.Write(headBytes, 0, headBytes.Length);
            stream.Write(body, 0, body.Length);
        }
    }

    public class Order
    {
        public string Account;
        public string Product;
        public string Price;
    }
}
