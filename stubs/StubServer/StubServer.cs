// Stand-in server for this project's tests and tries. It is not the real update host, the cloud
// promotion WebService, the image service, the article editor's page or a billing service: it
// serves the files under stubs/www (the update feeds and what they list, and a stand-in editor
// page), answers the SOAP 1.1 operations of the WebService and the image service from its own
// store, a DataSet read from stubs/data/store.xml at start (changes live in memory until it
// stops), keeps uploaded files under stubs/uploads and serves them at /files/. Orders it makes
// stay unpaid unless a test asks /test/paid.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace Stubs
{
    public static class StubServer
    {
        /// <summary>The one place the port is set; the config files beside the programs name it.</summary>
        public const int Port = 8085;
        const string Ns = "http://tempuri.org/";
        static string www, uploads;
        static readonly DataSet store = new DataSet("store");
        static readonly object gate = new object();

        static void Main(string[] args)
        {
            string root = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..");
            www = Path.GetFullPath(Path.Combine(root, "www"));
            uploads = Path.GetFullPath(Path.Combine(root, "uploads"));
            store.ReadXml(Path.Combine(root, "data", "store.xml"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Console.WriteLine("stub server on http://127.0.0.1:" + Port + "/ serving " + www);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                System.Threading.ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            try
            {
                byte[] body;
                string type = "text/xml; charset=utf-8";
                if (ctx.Request.Url.AbsolutePath == "/test/paid")
                {
                    // A test's own request, not an operation the client has: marks one order paid.
                    DataRow order;
                    lock (gate)
                    {
                        order = Find("user_recharge", "recharge_no", ctx.Request.QueryString["order"]);
                        if (order != null) order["status"] = 1;
                    }
                    ctx.Response.StatusCode = order != null ? 200 : 404;
                    ctx.Response.Close();
                    return;
                }
                if (ctx.Request.HttpMethod == "POST" && ctx.Request.Headers["SOAPAction"] != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(ctx.Request.InputStream);
                    body = Soap(doc);
                }
                else
                {
                    string path = ctx.Request.Url.AbsolutePath;
                    string file = path.StartsWith("/files/") ? Stored(path.Substring("/files/".Length)) : LocalPath(path);
                    if (file == null || !File.Exists(file))
                    {
                        ctx.Response.StatusCode = 404;
                        ctx.Response.Close();
                        return;
                    }
                    body = File.ReadAllBytes(file);
                    type = file.EndsWith(".html") ? "text/html; charset=utf-8" : "application/octet-stream";
                }
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                ctx.Response.StatusCode = 500;
                ctx.Response.Close();
            }
        }

        /// <summary>Maps a path that the image service was given into stubs/uploads; one that leaves it maps to nothing.</summary>
        static string Stored(string path)
        {
            string file = Path.GetFullPath(Path.Combine(uploads, Uri.UnescapeDataString(path).Replace('\\', '/').TrimStart('/')));
            return file.StartsWith(uploads + Path.DirectorySeparatorChar) ? file : null;
        }

        /// <summary>Maps a URL path into stubs/www; a path that leaves it maps to nothing.</summary>
        static string LocalPath(string urlPath)
        {
            string file = Path.GetFullPath(Path.Combine(www, Uri.UnescapeDataString(urlPath).TrimStart('/')));
            return file.StartsWith(www + Path.DirectorySeparatorChar) ? file : null;
        }

        /// <summary>Answers one SOAP 1.1 request: the Body's element names the operation, its children the arguments.</summary>
        static byte[] Soap(XmlDocument request)
        {
            XmlElement call = null;
            foreach (XmlNode n in request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].ChildNodes)
                if (n is XmlElement) { call = (XmlElement)n; break; }
            Dictionary<string, XmlElement> args = new Dictionary<string, XmlElement>();
            foreach (XmlNode n in call.ChildNodes)
                if (n is XmlElement) args[n.LocalName] = (XmlElement)n;
            object result;
            lock (gate)
                result = Operation(call.LocalName, args);

            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement(call.LocalName + "Response", Ns);
                if (result != null)
                {
                    w.WriteStartElement(call.LocalName + "Result", Ns);
                    DataRow row = result as DataRow;
                    if (row == null)
                        w.WriteString(Convert.ToString(result));
                    else
                        foreach (DataColumn c in row.Table.Columns)
                            if (c.ColumnName != "password" && !row.IsNull(c))
                                w.WriteElementString(c.ColumnName, Ns, Convert.ToString(row[c]));
                    w.WriteEndElement();
                }
                w.WriteEndDocument();
            }
            return ms.ToArray();
        }

        static string Arg(Dictionary<string, XmlElement> args, string name)
        {
            XmlElement e;
            return args.TryGetValue(name, out e) ? e.InnerText : null;
        }

        static int Int(Dictionary<string, XmlElement> args, string name)
        {
            return int.Parse(Arg(args, name));
        }

        /// <summary>A store table, made on first use, with at least the given columns.</summary>
        static DataTable Table(string name, params string[] columns)
        {
            DataTable t = store.Tables.Contains(name) ? store.Tables[name] : store.Tables.Add(name);
            foreach (string c in columns)
                if (!t.Columns.Contains(c)) t.Columns.Add(c);
            return t;
        }

        /// <summary>The first row of a store table whose column holds the value, or null.</summary>
        static DataRow Find(string table, string column, object value)
        {
            foreach (DataRow r in Table(table, column).Rows)
                if (Convert.ToString(r[column]) == Convert.ToString(value)) return r;
            return null;
        }

        /// <summary>The rows of a table whose columns hold the given values, pairwise.</summary>
        static List<DataRow> Where(string table, params object[] pairs)
        {
            List<DataRow> rows = new List<DataRow>();
            for (int i = 0; i < pairs.Length; i += 2) Table(table, (string)pairs[i]);
            foreach (DataRow r in Table(table).Rows)
            {
                bool all = true;
                for (int i = 0; i < pairs.Length; i += 2)
                    all &= Convert.ToString(r[(string)pairs[i]]) == Convert.ToString(pairs[i + 1]);
                if (all) rows.Add(r);
            }
            return rows;
        }

        /// <summary>Adds a row with the next id, its values from the model element's children.</summary>
        static int Insert(string table, XmlElement model, params object[] pairs)
        {
            DataTable t = Table(table, "id");
            DataRow row = t.NewRow();
            int id = 1;
            foreach (DataRow r in t.Rows) id = Math.Max(id, int.Parse(Convert.ToString(r["id"])) + 1);
            if (model != null)
                foreach (XmlNode n in model.ChildNodes)
                    if (n is XmlElement) { Table(table, n.LocalName); row[n.LocalName] = n.InnerText; }
            for (int i = 0; i < pairs.Length; i += 2)
            {
                Table(table, (string)pairs[i]);
                row[(string)pairs[i]] = pairs[i + 1];
            }
            row["id"] = id;
            t.Rows.Add(row);
            return id;
        }

        /// <summary>Sets a column of the row with the id; 1 when there is one, else 0.</summary>
        static int Update(string table, object id, string column, object value)
        {
            DataRow row = Find(table, "id", id);
            if (row == null) return 0;
            Table(table, column);
            row[column] = value;
            return 1;
        }

        /// <summary>
        /// A DataTable's XML with its inline schema, as the service answers lists: columns named
        /// "name" or "name:store column", filled from the rows.
        /// </summary>
        static string TableXml(IEnumerable<DataRow> rows, params string[] columns)
        {
            DataTable t = new DataTable("ds");
            foreach (string c in columns) t.Columns.Add(c.Split(':')[0]);
            foreach (DataRow r in rows)
            {
                DataRow n = t.NewRow();
                foreach (string c in columns)
                {
                    string from = c.Contains(":") ? c.Split(':')[1] : c;
                    if (r.Table.Columns.Contains(from)) n[c.Split(':')[0]] = r[from];
                }
                t.Rows.Add(n);
            }
            StringWriter sw = new StringWriter();
            t.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        static object Operation(string name, Dictionary<string, XmlElement> args)
        {
            XmlElement model;
            args.TryGetValue("model", out model);
            switch (name)
            {
                case "GetLogin":
                    DataRow member = Find("member", "username", Arg(args, "name"));
                    return member != null && Convert.ToString(member["password"]) == Arg(args, "pwds") ? member : null;
                case "GetClass":
                    return TableXml(Where("article_class", "uid", Arg(args, "uid")), "id", "tag:title");
                case "GetContext":
                    return TableXml(Where("article_content", "uid", Arg(args, "uid"), "cid", Arg(args, "cid")), "context_id:id", "content");
                case "GetContextById":
                    return Find("article_content", "id", Arg(args, "id"));
                case "AddContext":
                    return Insert("article_content", model);
                case "UpdateContext":
                    return Update("article_content", Arg(args, "id"), "content", Arg(args, "cname"));
                case "GetType":
                    return TableXml(Table("dt_usertype", "id", "title").Rows.Cast<DataRow>(), "id", "Name:title");
                case "GetModelKid":
                    return Find("article_class", "id", Arg(args, "id"));
                case "GetContextCount":
                    return Where("article_content", "uid", Arg(args, "uid"), "cid", Arg(args, "cid")).Count;
                case "Recharge":
                case "VipOpen":
                case "VipUpgrade":
                    // Billing is not rebuilt: each request becomes an unpaid order of the stand-in.
                    int order = Insert("user_recharge", model, "status", 0, "create_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        "remark", name == "Recharge" ? "充值" : model["vip_name", Ns].InnerText, "flag", 0, "recharge_no", "");
                    DataRow row = Find("user_recharge", "id", order);
                    row["recharge_no"] = "R" + DateTime.Now.ToString("yyyyMMddHHmmss") + order;
                    return row;
                case "WeiXinPay":
                    DataRow pay = Find("user_recharge", "recharge_no", model["recharge_no", Ns].InnerText);
                    return pay == null ? null : "wxpay://" + pay["recharge_no"] + "?amount=" + pay["amount"] + "&beans=" + pay["beans"] + "&member=" + pay["mid"];
                case "GetOrderByOrderNo":
                    DataRow paid = Find("user_recharge", "recharge_no", model["order_no", Ns].InnerText);
                    return paid != null && Convert.ToString(paid["status"]) == "1" ? 1 : 0;
                case "RechargeLog":
                    return TableXml(Where("user_recharge", "mid", Arg(args, "mid")), "create_time", "remark", "amount", "beans", "tradesource:pay_type", "flag");
                case "UserDetail":
                    DataRow vip = Find("member", "id", Arg(args, "mid"));
                    int level;
                    Table("member", "vip_level");
                    return vip != null && int.TryParse(Convert.ToString(vip["vip_level"]), out level) ? level : 0;
                case "EditZL":
                    DataRow edit = Find("member", "id", model["id", Ns].InnerText);
                    if (edit == null) return 0;
                    foreach (XmlNode n in model.ChildNodes)
                        if (n is XmlElement && n.LocalName != "id" && n.LocalName != "bean" && n.LocalName != "username") { Table("member", n.LocalName); edit[n.LocalName] = n.InnerText; }
                    return 1;
                case "FileUploadImage":
                    string stored = Stored(Arg(args, "path"));
                    if (stored == null) return "ERROR";
                    Directory.CreateDirectory(Path.GetDirectoryName(stored));
                    File.WriteAllBytes(stored, Convert.FromBase64String(Arg(args, "fs")));
                    return "OK";
                case "updateClassByIsImage":
                case "updateClassByIsVideo":
                    string kind = name == "updateClassByIsImage" ? "image" : "video";
                    DataRow cls = Find("article_class", "id", Arg(args, "id"));
                    if (cls == null) return 0;
                    Table("article_class", kind + "_slots");
                    cls[kind + "_slots"] = Convert.ToString(cls[kind + "_slots"]) + Arg(args, "xh") + ",";
                    return Update("article_class", Arg(args, "id"), name == "updateClassByIsImage" ? "isimgtrue" : "isvideotrue", 1);
                case "UpdateLogo":
                case "UpdateHFLogo1":
                case "UpdateHFLogo2":
                case "UpdateHFLogo3":
                case "UpdateWX":
                    return Update("member", Arg(args, "id"), name.Substring("Update".Length).ToLower(), 1);
                case "AddType":
                    return Insert("article_class", model);
                case "updateClass":
                    return Update("article_class", Arg(args, "id"), "title", Arg(args, "cname"));
                case "getTotalCount":
                    return Where(Arg(args, "table"), "uid", Arg(args, "uid")).Count;
                case "GetListPage":
                    List<DataRow> all = Where(Arg(args, "table"), "uid", Arg(args, "uid"));
                    int start = Math.Max(1, Int(args, "startIndex")), end = Math.Min(all.Count, Int(args, "endIndex"));
                    return TableXml(start > end ? new List<DataRow>() : all.GetRange(start - 1, end - start + 1), "id", "title", "area_name");
                case "AddTitle":
                    if (Where("dt_channel_article", "uid", model["uid", Ns].InnerText, "title", model["title", Ns].InnerText).Count > 0)
                        return -2;
                    return Insert("dt_channel_article", model);
                default:
                    throw new NotSupportedException("operation " + name);
            }
        }
    }
}
