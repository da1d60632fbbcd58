// Stand-in for PrivoRio's web exchange server (the real one is not available); keeps its exchanges and images in ExchangeServer.json beside it.
// Run: mono ExchangeServer.exe <port>; serves POST http://127.0.0.1:<port>/operation and GET http://127.0.0.1:<port>/uploads/<name>.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;

namespace ExchangeServer
{
    class Exchange
    {
        public int Id;
        public Dictionary<string, string> Fields;
        public List<Dictionary<string, string>> Entities;
        public List<string> Images = new List<string>();
        public int State = 1;        // 1 sent, 4 accepted, 3 refused, 7 not created (the receiver's answer code)
        public bool Delivered;       // handed to the receiver by "check" (only once)
        public int Reported = -1;    // the "know" list the sender was last told about
    }

    class State
    {
        public List<Exchange> Exchanges = new List<Exchange>();
        public Dictionary<string, string> Images = new Dictionary<string, string>();   // name -> base64 PNG
    }

    static class Program
    {
        static readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExchangeServer.json");
        static State state;
        static List<Exchange> exchanges;
        static Dictionary<string, string> images;
        static readonly string[] exchangeKeys = { "LoginSender", "SubLoginSender", "SubLoginReceiver", "DateRegistration", "DateExecution", "PlanFact", "Probability", "CountThings", "Comment" };
        static readonly string[] entityKeys = { "NumberObject", "NameField", "ValueField", "Format" };
        static readonly string[] fileKeys = { "file1", "file2", "file3", "file9" };

        static void Main(string[] args)
        {
            // Kept across restarts, so that exchange ids stay unique (the client stores them as IDServer).
            state = File.Exists(file) ? json.Deserialize<State>(File.ReadAllText(file)) : new State();
            exchanges = state.Exchanges;
            images = state.Images;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8088") + "/");
            listener.Start();
            Console.WriteLine("Exchange stand-in listening on " + listener.Prefixes.First());
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                try
                {
                    Handle(c);
                }
                catch (Exception e)
                {
                    Reply(c, "failed: " + e.Message);
                }
                if (c.Request.HttpMethod == "POST")
                {
                    File.WriteAllText(file, json.Serialize(state));
                }
            }
        }

        static void Handle(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            int u = path.IndexOf("/uploads/");
            string base64;
            if (c.Request.HttpMethod == "GET" && u >= 0 && images.TryGetValue(Uri.UnescapeDataString(path.Substring(u + 9)), out base64))
            {
                byte[] image = Convert.FromBase64String(base64);
                c.Response.ContentType = "image/png";
                c.Response.OutputStream.Write(image, 0, image.Length);
                c.Response.Close();
                return;
            }
            if (c.Request.HttpMethod != "POST" || !path.EndsWith("/operation"))
            {
                c.Response.StatusCode = 404;
                Reply(c, "failed: not found");
                return;
            }
            NameValueCollection form = new NameValueCollection();
            Dictionary<string, KeyValuePair<string, byte[]>> files = new Dictionary<string, KeyValuePair<string, byte[]>>();
            ReadForm(c.Request, form, files);
            string param1 = form["param1"] ?? "", param2 = form["param2"] ?? "";
            switch (form["type_operation"])
            {
                case "send":
                    Exchange x = new Exchange { Id = exchanges.Count + 1, Fields = json.Deserialize<Dictionary<string, string>>(param1), Entities = json.Deserialize<List<Dictionary<string, string>>>(param2) };
                    if (string.IsNullOrEmpty(Value(x.Fields, "LoginReceiver")) || string.IsNullOrEmpty(Value(x.Fields, "LoginSender")))
                    {
                        Reply(c, "failed: no sender or receiver login");
                        return;
                    }
                    x.Fields["DateRegistration"] = IsoDate(Value(x.Fields, "DateRegistration"));
                    x.Fields["DateExecution"] = IsoDate(Value(x.Fields, "DateExecution"));
                    exchanges.Add(x);
                    Reply(c, x.Id.ToString());
                    return;
                case "send_img":
                    Exchange s = exchanges.First(e => e.Id.ToString() == param1.Trim());
                    // Only whole sets of four: the client takes the names of an accepted exchange in groups of four.
                    if (fileKeys.All(files.ContainsKey))
                    {
                        foreach (string key in fileKeys)
                        {
                            string name = Path.GetFileNameWithoutExtension(files[key].Key) + "x" + s.Id + ".png";
                            images[name] = Convert.ToBase64String(files[key].Value);
                            s.Images.Add(name);
                        }
                    }
                    Reply(c, "ok");
                    return;
                case "check":
                    List<Dictionary<string, string>> outExchanges = new List<Dictionary<string, string>>(), outEntities = new List<Dictionary<string, string>>();
                    foreach (Exchange e in exchanges.Where(e => !e.Delivered && e.State == 1 && Same(Value(e.Fields, "LoginReceiver"), param1)))
                    {
                        e.Delivered = true;
                        Dictionary<string, string> d = exchangeKeys.ToDictionary(k => k, k => Value(e.Fields, k));
                        d["id"] = e.Id.ToString();
                        outExchanges.Add(d);
                        foreach (Dictionary<string, string> entity in e.Entities)
                        {
                            Dictionary<string, string> de = entityKeys.ToDictionary(k => k, k => Value(entity, k));
                            de["IDExchange"] = e.Id.ToString();
                            outEntities.Add(de);
                        }
                    }
                    Reply(c, Json(new Dictionary<string, object> { { "exchanges", outExchanges }, { "entities", outEntities } }));
                    return;
                case "know":
                    // Lists: sent, refused, accepted, not created, error. The client gives the things back for every list but
                    // the first, so an accepted exchange is reported in the first one: the sender keeps its action (delivered).
                    List<int>[] lists = { new List<int>(), new List<int>(), new List<int>(), new List<int>(), new List<int>() };
                    foreach (Exchange e in exchanges.Where(e => Same(Value(e.Fields, "LoginSender"), param1)))
                    {
                        int list = e.State == 3 ? 1 : e.State == 7 ? 3 : 0;
                        if (list != e.Reported)
                        {
                            lists[list].Add(e.Id);
                            e.Reported = list;
                        }
                    }
                    Reply(c, Json(lists));
                    return;
                case "answer":
                    List<int> ids = json.Deserialize<List<int>>(param1);
                    int code = int.Parse(param2);
                    if (code != 3 && code != 4 && code != 7)
                    {
                        Reply(c, "failed: unknown answer code");
                        return;
                    }
                    List<string> names = new List<string>();
                    foreach (Exchange e in exchanges.Where(e => ids.Contains(e.Id) && e.State == 1))
                    {
                        e.State = code;
                        if (code == 4)
                        {
                            names.AddRange(e.Images);
                        }
                        else
                        {
                            e.Images.ForEach(n => images.Remove(n));
                        }
                    }
                    // The client cuts the last character and appends "[]}" before parsing.
                    Reply(c, code == 4 ? "{\"exchanges\":" + Json(names) + ",\"end\":}" : "ok");
                    return;
                case "del_img":
                    json.Deserialize<List<string>>(param1).ForEach(n => images.Remove(n));
                    Reply(c, "ok");
                    return;
            }
            Reply(c, "failed: unknown type_operation");
        }

        static string Value(Dictionary<string, string> d, string key)
        {
            string v;
            return d != null && d.TryGetValue(key, out v) && v != null ? v : "";
        }

        static bool Same(string a, string b)
        {
            return a.Trim().Equals(b.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        // The client sends DateTime.ToString() of its own culture (ru-RU "dd.MM.yyyy", en-US "M/d/yyyy") and
        // parses what it receives with Convert.ToDateTime, which reads this form in either culture.
        static string IsoDate(string s)
        {
            return DateTime.Parse(s, new CultureInfo(s.Contains("/") ? "en-US" : "ru-RU")).ToString("yyyy-MM-dd HH:mm:ss");
        }

        // JSON with every non-ASCII character escaped, as the client's Win1251ToUTF8/Encoding.Default only keep ASCII intact.
        static string Json(object o)
        {
            return Regex.Replace(json.Serialize(o), "[^\\x00-\\x7F]", m => "\\u" + ((int)m.Value[0]).ToString("x4"));
        }

        static void Reply(HttpListenerContext c, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes("<html><body><h1>" + WebUtility.HtmlEncode(text) + "</h1></body></html>");
            c.Response.ContentType = "text/html; charset=us-ascii";
            c.Response.OutputStream.Write(b, 0, b.Length);
            c.Response.Close();
        }

        // application/x-www-form-urlencoded (WebClient.UploadValues) or multipart/form-data (UploadFile.UploadFiles), both UTF-8.
        static void ReadForm(HttpListenerRequest r, NameValueCollection form, Dictionary<string, KeyValuePair<string, byte[]>> files)
        {
            MemoryStream body = new MemoryStream();
            r.InputStream.CopyTo(body);
            string type = r.ContentType ?? "";
            if (!type.StartsWith("multipart/form-data"))
            {
                form.Add(HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body.ToArray()), Encoding.UTF8));
                return;
            }
            Encoding latin1 = Encoding.GetEncoding(28591);
            string boundary = "--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"');
            foreach (string part in latin1.GetString(body.ToArray()).Split(new[] { boundary }, StringSplitOptions.None))
            {
                int h = part.IndexOf("\r\n\r\n");
                if (h < 0)
                {
                    continue;
                }
                string head = part.Substring(0, h), data = part.Substring(h + 4);
                data = data.EndsWith("\r\n") ? data.Substring(0, data.Length - 2) : data;
                Match name = Regex.Match(head, "[; ]name=\"([^\"]*)\""), file = Regex.Match(head, "filename=\"([^\"]*)\"");
                if (!file.Success)
                {
                    form[name.Groups[1].Value] = Encoding.UTF8.GetString(latin1.GetBytes(data));
                }
                else
                {
                    files[name.Groups[1].Value] = new KeyValuePair<string, byte[]>(Encoding.UTF8.GetString(latin1.GetBytes(file.Groups[1].Value)), latin1.GetBytes(data));
                }
            }
        }
    }
}
