/*
 * Static helpers for a WinForms client. They cover hourly log files, HTML escaping, moving text
 * lines between .txt/.ini files and ListViews, uploading pictures and videos through two
 * web-service proxies, filling ComboBoxes from server XML or bundled JSON, and reading and writing
 * tables in a local SQLite file. The static constructor runs before any member is used. It fixes
 * the database path and creates the two proxies, which every upload method then reuses. Each
 * SQLite method opens and closes its own unpooled connection, so the methods can be called in any
 * order. Table names are concatenated into the SQL and must come from code, not from user input.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SQLite;
using Sylavel.Json;

namespace SyroRex.Common
{
    public class Utils
    {
        /// <summary>
        /// Full path of the local SQLite file, set once by the static constructor; every database
        /// method builds its connection string from it.
        /// </summary>
        public static string db;
        /// <summary>
        /// 供应发布的本地表，及接在数据库路径后的连接参数
        /// </summary>
        public static string dbtableName = "tb_gy_title";
        /// <summary>
        /// Extra connection-string text. The SQLite methods below write the same ";pooling=false"
        /// inline rather than reading this field.
        /// </summary>
        public static string connstr = ";pooling=false";
        /// <summary>
        /// Shared picture-upload proxy. The upload methods set its Timeout on every call before
        /// using it.
        /// </summary>
        public static SyroRex.huaerimg.Service ws;
        /// <summary>
        /// Shared proxy whose update calls mark a category as having a picture or video after an
        /// upload. The category lookups further down create their own instances instead.
        /// </summary>
        public static SyroRex.newsoft.WebService w;

        /// <summary>
        /// Runs once, before the first use of any Utils member. Program.vSoftPath must already be
        /// set and end with a path separator, because "data.db" is appended with no separator of
        /// its own.
        /// </summary>
        static Utils()
        {
            db = Program.vSoftPath + "data.db";
            ws = new SyroRex.huaerimg.Service();
            w = new SyroRex.newsoft.WebService();
        }

        /// <summary>
        /// Appends one entry to an hourly log file under the application folder:
        /// logs\{type}\{yyyyMMdd}\{yyyyMMdd_HH}.ini. The ini section is the current time as text,
        /// the key is a 4-character random code, and the value is nr. An entry written during hour
        /// 13 goes into the day's folder in a file ending "_13.ini". The return value is whatever
        /// ini.Write reports.
        /// </summary>
        public static bool AddLog(string type, string nr)
        {
            string filepath = type + "\\" + DateTime.Now.ToString("yyyyMMdd");
            string filepaths = AppDomain.CurrentDomain.BaseDirectory + "logs\\" + filepath;
            string filename = DateTime.Now.ToString("yyyyMMdd_HH") + ".ini";
            // Creates the dated folder first, so the write below has a directory to go into.
            TXTHelper.AddFolder(filepaths);
            string chars = "a,b,c,d,e,f,g,h,i,g,k,l,m,n,p,d,r,s,t,q,v,w,x,y,z,j,0,1,2,3,4,c,c,f,g,d,3,3,h,t,r,7,e,9";
            // The random key keeps two entries logged within the same second from landing on the
            // same section and key.
            bool flag = ini.Write(filepaths + "\\" + filename, DateTime.Now.ToString(), GetRandomCode(chars, 4), nr);
            return flag;
        }

        /// <summary>
        /// Splits allChar on commas and builds a code from CodeCount of the resulting tokens. Two
        /// tokens next to each other never come from the same array index, but the list holds
        /// repeated letters, so the same character can still appear twice in a row.
        /// </summary>
        public static string GetRandomCode(string allChar, int CodeCount)
        {
            string[] allCharArray = allChar.Split(',');
            string randomCode = "";
            int temp = -1;
            Random rand = new Random();
            for (int i = 0; i < CodeCount; i++)
            {
                // The first pass uses a default Random. Every later pass reseeds from the loop
                // index, the previous index and the current tick count, so draws made in quick
                // succession do not repeat one sequence.
                if (temp != -1)
                {
                    rand = new Random(i * temp * ((int)DateTime.Now.Ticks));
                }
                int t = rand.Next(allCharArray.Length - 1);
                // Draws again until the index differs from the one used just before.
                while (temp == t)
                {
                    t = rand.Next(allCharArray.Length - 1);
                }
                temp = t;
                randomCode += allCharArray[t];
            }
            return randomCode;
        }



        /// <summary>
        /// Removes opening and closing tags whose name matches the regex fragment vHtml, ignoring
        /// case, and leaves the text between the tags in place. A null or empty input gives "".
        /// </summary>
        private static string DelHtml(string vText, string vHtml)
        {
            string sReturnValue = "";
            if (!string.IsNullOrEmpty(vText))
            {
                // The opening-tag pattern has no word boundary. With "(javascript|script)" it
                // strips "<script src=x>" and also any tag whose name merely starts with "script".
                sReturnValue = Regex.Replace(vText, "<" + vHtml + "[^>]*>", "", RegexOptions.IgnoreCase);
                // Closing tags must match exactly, with no spaces inside, so "</script >" is left
                // alone.
                sReturnValue = Regex.Replace(sReturnValue, "</" + vHtml + ">", "", RegexOptions.IgnoreCase);
            }
            return sReturnValue;
        }
        public static string HTML(string content)
        {
            // Order matters: script tags go first, then the event attributes, then escaping.
            // Escaping first would turn '<' into &lt;, and the tag patterns would no longer match.
            return DelSQL(RemoveUnsafeHtml(DelHtml(content, "(javascript|script)")));
        }

        /// <summary>
        /// Drops the letter 'o' from attribute-like text that follows '&lt;' or whitespace and is
        /// made of letters and then '='. For example, " onclick=" becomes " nclick=", so the
        /// browser no longer sees an event attribute. Any other such attribute that starts with 'o'
        /// is changed the same way.
        /// </summary>
        private static string RemoveUnsafeHtml(string content)
        {
            content = Regex.Replace(content, @"(\<|\s+)o([a-z]+\s?=)", "$1$2", RegexOptions.IgnoreCase);
            return content;
        }

        /// <summary>
        /// Escapes text for display in HTML. Quotes and angle brackets become entities, spaces
        /// become &amp;nbsp;, '\r' is dropped and '\n' becomes &lt;br&gt;.
        /// </summary>
        private static string DelSQL(string str)
        {
            // "<br>" is inserted after '<' and '>' have been escaped, so it stays real markup.
            // "iframe" is replaced last and only in lower case: "<iframe" ends up as
            // "&lt;&#105;frame".
            str = str.Replace("'", "&#39;").Replace("\"", "&quot;").Replace(">", "&gt;").Replace("<", "&lt;").Replace(" ", "&nbsp;").Replace("\r", "").Replace("\n", "<br>").Replace("iframe", "&#105;frame");
            return str;
        }

        public static string TextToHtml(string str)
        {
            // Null and empty input both return an empty string.
            if (str == null || str == string.Empty)

                return string.Empty;

            // &nbsp; is first turned back into a space so that text already encoded is not encoded
            // twice. Only "\r\n" becomes <br />, so a lone '\n' stays as it is.
            return str.Replace("&nbsp;", " ").Replace(" ", "&nbsp;").Replace("\r\n", "<br />").Replace("&#8226;", "•");

        }

        /// <summary>
        /// Lets the user pick a .txt file and adds one ListView row for each comma-separated area
        /// tag. Each row joins the tag with a line from the file, taking the lines in turn and
        /// starting over when they run out. With tags a,b,c and lines x,y, the rows are "ax", "bx"…
        /// exactly: "ax", "by", "cx". Each row's columns are: empty, row number, tag+line, cbox,
        /// str, tag.
        /// </summary>
        public static void GetOpenFile(ListView vListView, string cbox, string str, StringBuilder Areastag)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "(*txt)|*.txt";
            f.FileName = "";
            if (f.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(f.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Encoding.Default reads the file with the system's ANSI code page, not UTF-8.
                System.IO.StreamReader sr = new System.IO.StreamReader(fs, Encoding.Default);
                FArrList arr = new FArrList();
                while (sr.Peek() != -1)
                {
                    arr.Add(sr.ReadLine());
                }
                sr.Close();
                // The list is reassigned to the result of DelNull, and the row count below depends
                // on that result.
                arr = arr.DelNull();
                string[] ArrAreastag = Areastag.ToString().Split(',');
                int k = 0;
                for (int i = 0; i < ArrAreastag.Length; i++)
                {
                    // k wraps back to the first line when there are more tags than lines.
                    if (k >= arr.Count)
                    {
                        k = 0;
                    }
                    // A file with no usable lines adds no rows, whatever the number of tags.
                    if (arr.Count > 0)
                    {
                        vListView.Items.Add(new ListViewItem(new string[] { "", (vListView.Items.Count + 1).ToString(), ArrAreastag[i] + arr[k].ToString(), cbox, str, ArrAreastag[i] }));
                    }
                    k++;
                }
            }
        }

        /// <summary>
        /// Merges the titles already shown in the ListView (column 2) with the lines of a chosen
        /// .txt file, then rebuilds the list from the first vNum entries. For example, 3 existing
        /// rows, 5 file lines and vNum 6 give the 3 old titles and then the first 3 lines, numbered
        /// 1 to 6. A vNum of 0 or less leaves the list empty.
        /// </summary>
        public static void GetOpenFile(ListView vListView, int vNum)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "(*txt)|*.txt";
            f.FileName = "";

            if (f.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileStream fs = new System.IO.FileStream(f.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader sr = new System.IO.StreamReader(fs, Encoding.Default);

                FArrList arr = new FArrList();
                foreach (ListViewItem item in vListView.Items)
                {
                    arr.Add(item.SubItems[2].Text);
                }

                // The list is cleared only after its titles have been copied, so the old entries
                // come first in the rebuilt list.
                vListView.Items.Clear();

                while (sr.Peek() != -1)
                {
                    arr.Add(sr.ReadLine());
                }
                sr.Close();
                arr = arr.DelNull();
                for (int i = 0; i < arr.Count; i++)
                {
                    // Entries past vNum are read but never added.
                    if (i < vNum)
                    {
                        vListView.Items.Add(new ListViewItem(new string[] { "", (vListView.Items.Count + 1).ToString(), arr[i].ToString() }));
                    }
                }
            }
        }

        /// <summary>
        /// 查询本地内容
        /// </summary>
        /// <param name="vListView"></param>
        /// <param name="vPath"></param>
        public static void GetOpenFile(ListView vListView, string vPath)
        {
            // Reads a title file in which each line holds two parts separated by '※'. The parts go
            // into columns 2 and 3 of a new row. BreakTitle writes this format from the same
            // columns.
            System.IO.StreamReader sr = new System.IO.StreamReader(vPath);
            FArrList arr = new FArrList();

            while (sr.Peek() != -1)
            {
                arr.Add(sr.ReadLine());
            }
            sr.Close();

            arr = arr.DelNull();

            // num numbers the lines from 1. It is used as the ini key for each line's flag, and
            // BreakTitle writes those keys from the row-number column.
            int num = 1;
            foreach (string item in arr)
            {
                string flag = ini.Read(vPath.Replace(@"\", ".ini"), num.ToString()) == "1" ? "" : "";
                // A line without '※' has no second part, and indexing [1] then throws
                // IndexOutOfRangeException.
                vListView.Items.Add(new ListViewItem(new string[] { (vListView.Items.Count + 1).ToString(), flag, item.Split('※')[0], item.Split('※')[1] }));
                num = num + 1;
            }
        }

        /// <summary>
        /// 查询内容
        /// </summary>
        /// <param name="vListView"></param>
        /// <param name="vPath"></param>
        /// <param name="vNum"></param>
        public static void GetOpenFile(ListView vListView, string vPath, int vNum)
        {
            // Loads vNum content files, one row each: column 0 is the index and column 1 is the
            // whole file text. It reads the numbered files that BreakContent writes.
            for (int i = 1; i <= vNum; i++)
            {
                // The file path puts the index before every backslash. With i = 2, "data\c.txt"
                // becomes "data2\c.txt". A missing file throws from the StreamReader constructor.
                System.IO.StreamReader sr = new System.IO.StreamReader(vPath.Replace(@"\", i + @"\"));
                string fileContent = sr.ReadToEnd();
                sr.Close();
                vListView.Items.Add(new ListViewItem(new string[] { i.ToString(), fileContent }));
            }
        }

        /// <summary>
        /// 上传图片文件
        /// </summary>
        /// <param name="vFileName"></param>
        /// <returns></returns>
        public static string OpenFile(OpenFileDialog vOpenFile, string vFileName)
        {
            // Both proxies get a 120000 ms (two-minute) timeout before the upload and the category
            // update.
            ws.Timeout = 120000;
            w.Timeout = 120000;
            string pt = "";
            vOpenFile.Filter = "(*.jpg)|*.jpg|(*.gif)|*.gif|(*.png)|*.png|(*.jpeg)|*.jpeg";
			vOpenFile.FileName = "";
            if (vOpenFile.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(vOpenFile.FileName);

                // Converts the size to whole kilobytes. The result is rounded to two decimals and
                // then converted to int, which rounds to even. A file of 1,048,064 bytes is 1023.5
                // KB, which converts to 1024 and is refused.
                int nFileLen = Convert.ToInt32(Math.Round(Convert.ToDecimal(fi.Length) / 1024, 2));
                // Only files that convert to at most 1023 KB are sent. Otherwise a message box is
                // shown and "" is returned.
                if (nFileLen < 1024)
                {
                    // The server path is /images_class/{member id}/{vFileName}, followed by the
                    // picked file's extension taken from its last '.', for example ".png".
                    string path = "/images_class/" + Program.vMember.id + "/" + vFileName + fi.FullName.Substring(fi.FullName.LastIndexOf("."));

					System.IO.FileStream sr = new System.IO.FileStream(vOpenFile.FileName, System.IO.FileMode.Open);
                    try
                    {
                        byte[] bt = new byte[sr.Length];
                        sr.Read(bt, 0, bt.Length);
                        // The whole file is sent as one byte array. The value the service returns
                        // is passed back to the caller, and pt stays "" when the dialog is
                        // cancelled or the file is too large.
                        pt = ws.FileUploadImage(bt, path);
                        sr.Close();
						 //更新模块表的这个栏目为如果有图的话为有图
                        string[] str = vFileName.Split('_');
                        // vFileName must look like "{number}_{text}". For example, "12_abc" calls
                        // updateClassByIsImage(12, "abc"). A name with no '_' or a non-numeric
                        // first part throws here, after the upload has already finished.
                        w.updateClassByIsImage(int.Parse(str[0]), str[1]);

                    }finally
                    {
						sr.Dispose();
                    }
                }
                else
                {
                    MessageBox.Show("文件大于1024k，不能超过1024k上传!", "提示");
                }
            }
            return pt;
        }

        /// <summary>
        /// Follows the same steps and size limit as OpenFile, but uploads under vFileName with no
        /// extension added and does not update any category afterwards.
        /// </summary>
        public static string OpenFile2(OpenFileDialog vOpenFile, string vFileName)
        {
            ws.Timeout = 120000;
            w.Timeout = 120000;
            string pt = "";
            vOpenFile.Filter = "(*.jpg)|*.jpg|(*.gif)|*.gif|(*.png)|*.png|(*.jpeg)|*.jpeg";
			vOpenFile.FileName = "";
            if (vOpenFile.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(vOpenFile.FileName);

                int nFileLen = Convert.ToInt32(Math.Round(Convert.ToDecimal(fi.Length) / 1024, 2));
                if (nFileLen < 1024)
                {
                    // vFileName is the whole name the picture is shown under (IndexForm's logo.jpg).
                    string path = "/images_class/" + Program.vMember.id + "/" + vFileName;
					System.IO.FileStream sr = new System.IO.FileStream(vOpenFile.FileName, System.IO.FileMode.Open);
                    try
                    {
                        byte[] bt = new byte[sr.Length];
                        sr.Read(bt, 0, bt.Length);
                        // The service's return value is what the caller gets back. It stays "" on
                        // cancel or when the file is too large.
                        pt = ws.FileUploadImage(bt, path);
                        sr.Close();
                    }finally
                    {
						sr.Dispose();
                    }
                }
                else
                {
                    MessageBox.Show("文件大于1024k，不能超过1024k上传!", "提示");
                }
            }
            return pt;
        }

        /// <summary>
        /// 上传视频文件
        /// </summary>
        /// <param name="vFileName"></param>
        /// <returns></returns>
        public static string OpenFileVideo(OpenFileDialog vOpenFile, string vFileName)
        {
            ws.Timeout = 120000;
            w.Timeout = 120000;
            string pt = "";
            // Video variant of OpenFile. It offers video extensions, uploads through the same
            // FileUploadImage call and then marks the category as having a video.
            vOpenFile.Filter = @"(*.mp4)|*.mp4|(*.flv)|*.flv|(*.avi)|*.avi|(*.wmv)|*.wmv|(*.rm)|*.rm|(*.mpeg)|*.mpeg";
            vOpenFile.FileName = "";
            if (vOpenFile.ShowDialog() == DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(vOpenFile.FileName);
                string filename = vOpenFile.FileName;

                int nFileLen = Convert.ToInt32(Math.Round(Convert.ToDecimal(fi.Length) / 1024, 2));
                // The limit here is 1,024,000 KB, computed the same way as the picture check.
                if (nFileLen < 1024000)
                {
                    // The path follows the same pattern as pictures, /images_class/{member
                    // id}/{vFileName}{extension}, in the same folder.
                    string path = "/images_class/" + Program.vMember.id + "/" + vFileName + fi.FullName.Substring(fi.FullName.LastIndexOf("."));
                    System.IO.FileStream sr = new System.IO.FileStream(vOpenFile.FileName, System.IO.FileMode.Open);
                    try
                    {
                        byte[] bt = new byte[sr.Length];
                        sr.Read(bt, 0, bt.Length);
                        pt = ws.FileUploadImage(bt, path);
                        sr.Close();
						//更新模块表的这个栏目为有视频
                        string[] str = vFileName.Split('_');
                        // Needs the same "{number}_{text}" shape of vFileName as OpenFile. A name
                        // in another shape throws after the upload.
                        w.updateClassByIsVideo(int.Parse(str[0]), str[1]);
                    }finally
                    {
						sr.Dispose();
                    }
                }
                else
                {
                    MessageBox.Show("文件大于1024M，不能超过1024M上传!", "提示");
                }
            }

            return pt;
        }



        /// <summary>
        /// Adds vTitle as a new row. It rebuilds the whole list from the existing column-2 titles
        /// plus the new one and renumbers from 1. With two rows already shown, the new title
        /// becomes row 3. Any other columns of the old rows are not carried over.
        /// </summary>
        public static void AddTitle(ListView vListView, string vTitle)
        {
            if (Program.IsLockArea)
            {
                // The titles are collected before Clear, because Clear discards the rows they are
                // read from.
                FArrList mlist = new FArrList();
                foreach (var o in vListView.Items)
                {
                    var item = ((System.Windows.Forms.ListViewItem)o);
                    mlist.Add(item.SubItems[2].Text);
                }
                vListView.Items.Clear();

                // The new title is appended before DelNull runs, so it goes through the same
                // filtering as the old titles.
                mlist.Add(vTitle);
                mlist = mlist.DelNull();
                foreach (var m in mlist)
                {
                    string ms = (string)m;
                    vListView.Items.Add(new ListViewItem(new string[] { "", (vListView.Items.Count + 1).ToString(), ms }));
                }
            }
            else
            {
                FArrList mlist = new FArrList();
                foreach (var o in vListView.Items)
                {
                    var item = ((System.Windows.Forms.ListViewItem)o);
                    mlist.Add(item.SubItems[2].Text);
                }
                vListView.Items.Clear();

                mlist.Add(vTitle);
                mlist = mlist.DelNull();
                foreach (var m in mlist)
                {
                    string ms = (string)m;
                    vListView.Items.Add(new ListViewItem(new string[] { "", (vListView.Items.Count + 1).ToString(), ms }));
                }
            }
        }

        /// <summary>
        /// Saves the title list. It writes one ini flag per row and then one text file with a
        /// "title※area" line per row, which GetOpenFile(ListView, string) reads back.
        /// </summary>
        public static void BreakTitle(ListView vListView, string vTitlePath)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (ListViewItem Item in vListView.Items)
            {
                string vFlag = Item.SubItems[1].Text;
                string Contents = Item.SubItems[2].Text + "※" + Item.SubItems[3].Text;
                // The ini key is the row's column-0 text. The value is "1" when column 1 is empty
                // and "0" otherwise.
                ini.Write(vTitlePath.Replace(@"\", ".ini"), Item.SubItems[0].Text, Item.SubItems[1].Text == "" ? "1" : "0");
                sb.AppendLine(Item.SubItems[2].Text + "※" + Item.SubItems[3].Text);
            }
            // The file is written once, after the loop, so it always holds every row in list
            // order.
            TXTHelper.Write(vTitlePath.Replace(".ini", @"\"), sb.ToString());
        }



        /// <summary>
        /// Writes each row's column-1 text to its own numbered file, named with the same
        /// index-before-backslash rule that GetOpenFile(ListView, string, int) reads.
        /// </summary>
        public static void BreakContent(ListView vListView, string vContentPath)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 1; i <= vListView.Items.Count; i++)
            {
                // The "Num" key is overwritten on each pass, so it ends up holding the row count.
                // An empty list leaves both the key and the files untouched.
                ini.Write(vContentPath.Replace(@"\", ".ini"), "Num", i.ToString());
                TXTHelper.Write(vContentPath.Replace(".ini", @"\").Replace(@"\", i + @"\"), vListView.Items[i - 1].SubItems[1].Text);
            }
        }

        /// <summary>
        /// Binds the ComboBox to the member's category list from the server, showing "Name" and
        /// using "id" as the value.
        /// </summary>
        public static void LoadCate(ComboBox vCBox)
        {

            DataTable tp = SelectCateType(Program.vMember.id.ToString());
            // When the table is empty, the ComboBox keeps whatever it was bound to before.
            if (tp.Rows.Count > 0)
            {
                vCBox.DataSource = tp;
                vCBox.DisplayMember = "Name";
                vCBox.ValueMember = "id";
            }
        }


        public static void LoadCate2(ComboBox vCBox)
        {
            DataTable tp = SelectCateType2(Program.vMember.id.ToString());
            if (tp.Rows.Count > 0)
            {
                vCBox.DataSource = tp;
                vCBox.DisplayMember = "tag";
                vCBox.ValueMember = "id";
            }

        }


        /// <summary>
        /// Fills the ComboBox with two ListItem objects, whose ToString returns their Text. "关闭"
        /// has the value "0" and "开启" has the value "1", and the first one is selected.
        /// </summary>
        public static void comMo(ComboBox vCbox)
        {
            vCbox.Items.Add(new System.Web.UI.WebControls.ListItem("关闭", "0"));
            vCbox.Items.Add(new System.Web.UI.WebControls.ListItem("开启", "1"));
            vCbox.SelectedIndex = 0;
        }

        /// <summary>
        /// Parses an XML string into a DataTable. Any parse error is rethrown to the caller, and
        /// the reader is closed either way.
        /// </summary>
        public static DataTable ConvertXMLToDataTable(string xmlData)
        {
            System.IO.TextReader tr = null;
            try
            {
                DataTable dt = new DataTable();
                //读取字符串中的信息   
                tr = new System.IO.StringReader(xmlData);

                //DataTable的ReadXml方法可以直接把XML读取到DataTable   
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                // DTDs are refused and no resolver is set, so no outside entities or files are
                // loaded while the XML is parsed.
                settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                // DataTable.ReadXml needs the table schema to be present in the XML. Without it,
                // the call throws instead of inferring columns.
                dt.ReadXml(System.Xml.XmlReader.Create(tr, settings));
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (tr != null) tr.Close();
            }
        }

        /// <summary>
        /// Binds a fixed two-row table with "关闭" = 1 and "开启" = 2. These values differ from comMo,
        /// which uses 0 and 1.
        /// </summary>
        public static void LoadCateZt(ComboBox vCBox)
        {
            DataTable dttype = new DataTable();

            dttype.Columns.Add("id", Type.GetType("System.Int32"));
            dttype.Columns.Add("Name", Type.GetType("System.String"));

            DataRow dr = dttype.NewRow();
            dr["Name"] = "关闭";
            dr["id"] = 1;
            dttype.Rows.Add(dr);
            DataRow dr2 = dttype.NewRow();
            dr2["Name"] = "开启";
            dr2["id"] = 2;
            dttype.Rows.Add(dr2);

            vCBox.DataSource = dttype;
            vCBox.DisplayMember = "Name";
            vCBox.ValueMember = "id";
        }

        /// <summary>
        /// 获取分类列表
        /// </summary>
        /// <param name="mid">会员id</param>
        /// <returns></returns>
        public static DataTable SelectCateType(string mid)
        {
            // Uses a fresh proxy with default settings. int.Parse throws when mid is not a number.
            SyroRex.newsoft.WebService ws = new SyroRex.newsoft.WebService();
            return ConvertXMLToDataTable(ws.GetType(int.Parse(mid)));
        }


        public static DataTable SelectCateType2(string mid)
        {
            SyroRex.newsoft.WebService ws = new SyroRex.newsoft.WebService();
            return ConvertXMLToDataTable(ws.GetClass(int.Parse(mid)));
        }

        /// <summary>
        /// Returns the bundled area list, limited to the areas the server lists for the current
        /// member. When the server lists none, the full bundled list is returned.
        /// </summary>
        public static DataTable SelectArea()
        {
            DataTable dtIndex = ToJsonNew.ToDataTable(SyroRex.Resource.Area);

            SyroRex.newsoft.WebService ws = new SyroRex.newsoft.WebService();
            DataTable dt = ConvertXMLToDataTable(ws.GetUsersArea(Program.vMember.id));
            if (dt.Rows.Count > 0)
            {
                // Clone copies only the columns, so newDt starts empty and is filled from the rows
                // that match.
                DataTable newDt = dtIndex.Clone();
                // Builds a comma list of the member's atag values. With atags 3 and 7, tag becomes
                // ",3,7,", the trim gives "3,7" and the filter is "tag in(3,7)".
                string tag = ",";
                foreach (DataRow dr in dt.Rows)
                {
                    tag = tag + dr["atag"] + ",";
                }
                DataRow[] dr1 = dtIndex.Select("tag in(" + tag.Trim(',') + ")");
                foreach (DataRow dr in dr1)
                {
                    newDt.ImportRow(dr);
                }
                return newDt;

            }
            else
            {
                return dtIndex;
            }
        }

        /// <summary>
        /// 获取地区
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectArea2()
        {
            // Bundled second area list, parsed from the JSON resource on every call.
            return ToJsonNew.ToDataTable(SyroRex.Resource.Area2);
        }

        public static string GetOrderNumber()
        {
            // HH is the 24-hour clock and ff is hundredths of a second. With the 2 random digits
            // the number is 16 characters long.
            string nString = DateTime.Now.ToString("yyMMddHHmmssff");
            return nString + Number(2, true);
        }

        /// <summary>
        /// Returns Length random decimal digits, each from 0 to 9. Number(2, true) might give "07".
        /// </summary>
        public static string Number(int Length, bool Sleep)
        {
            // The 3 ms pause comes before a new time-seeded Random is created.
            if (Sleep) System.Threading.Thread.Sleep(3);
            string result = "";
            System.Random random = new Random();
            for (int i = 0; i < Length; i++)
            {
                result += random.Next(10).ToString();
            }
            return result;
        }

        /// <summary>
        /// Replaces all of uid's rows in table with the current ListView rows. It deletes first,
        /// through DeletePubDB on its own connection, and then inserts each row.
        /// </summary>
        public static void SaveTitleDB(ListView vListView, string table, int uid, int lx, int cid, string price)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();
                // The delete is committed before any insert runs. A row whose column 0 is not an
                // integer throws at int.Parse, leaving uid's rows already deleted.
                DeletePubDB(table, uid);
                foreach (ListViewItem item in vListView.Items)
                {
                    // The first column gets NULL so SQLite fills it in. The remaining values are:
                    // row id (column 0), contents (column 2), images (column 3), numshow (column
                    // 1), lx, cid, price, uid and a trailing 0.
                    cmd.CommandText = "insert into " + table + " values(NULL,@id,@contents,@images,@numshow,@lx,@cid,@haocai_price,@uid,0)";
                    cmd.Parameters.Add(new SQLiteParameter("id", int.Parse(item.SubItems[0].Text)));
                    cmd.Parameters.Add(new SQLiteParameter("contents", item.SubItems[2].Text));
                    cmd.Parameters.Add(new SQLiteParameter("images", item.SubItems[3].Text));
                    cmd.Parameters.Add(new SQLiteParameter("numshow", item.SubItems[1].Text));
                    cmd.Parameters.Add(new SQLiteParameter("lx", lx));
                    cmd.Parameters.Add(new SQLiteParameter("cid", cid));
                    cmd.Parameters.Add(new SQLiteParameter("haocai_price", price));
                    cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                    cmd.ExecuteNonQuery();
                }
                connection.Close();
            }
        }


        /// <summary>
        /// Deletes one row, matched on both id and uid, so a row owned by another uid is never
        /// removed.
        /// </summary>
        public static void DeleteTitleDB(string table, int id, int uid)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();

                cmd.CommandText = "DELETE FROM " + table + " where id=@id and uid=@uid";
                cmd.Parameters.Add(new SQLiteParameter("id", id));
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }


        public string GetTitlesDB(ListView vListView, string table, int uid)
        {
            string cid = "";
            string kid = "";
            string price = "";
            string deadlineRemark = "";
            string carriageFee = "";
            string supplyTotal = "";

            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLiteCommand cmd = connection.CreateCommand();
                // Newest num first. The returned fields come from the last row read, so with no
                // rows every part is empty and the result is just the separators. The rows are
                // the posting windows' own: id, state, title, area_name and the shared fields.
                cmd.CommandText = "SELECT * FROM " + table + " WHERE uid=@uid ORDER BY num DESC";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.CommandType = CommandType.Text;
                SQLiteDataReader sdr = cmd.ExecuteReader();
                if (sdr.HasRows)
                {
                    dt.Load(sdr);
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row adds one ListView line. The same pass keeps overwriting the
                        // shared fields returned below.
                        vListView.Items.Add(new ListViewItem(new string[] { dr["id"].ToString(), dr["state"].ToString(), dr["title"].ToString(), dr["area_name"].ToString() }));
                        price = dr["price"].ToString();
                        kid = dr["kid"].ToString();
                        cid = dr["cid"].ToString();
                        deadlineRemark = dr["deadline_remark"].ToString();
                        carriageFee = dr["carriage_fee"].ToString();
                        supplyTotal = dr["supply_total"].ToString();
                    }

                }

                sdr.Close();
                connection.Close();
            }

            // The parts are joined with '※' in this order: cid, kid, price, deadline remark,
            // carriage fee, supply total.
            return cid + "※" + kid + "※" + price + "※" + deadlineRemark + "※" + carriageFee + "※" + supplyTotal;
        }


        /// <summary>
        /// Removes every row in table that belongs to uid. SaveTitleDB relies on it to clear old
        /// rows.
        /// </summary>
        public static void DeletePubDB(string table, int uid)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();

                cmd.CommandText = "DELETE FROM " + table + " where uid=@uid";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }

        /// <summary>
        /// Returns how many rows in table belong to uid, or 0 when there are none. Loading the rows
        /// is only used for counting them.
        /// </summary>
        public static int ExistPubDB(string table, int uid)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLiteCommand cmd = connection.CreateCommand();
                cmd.CommandText = "SELECT * FROM " + table + " WHERE uid=@uid ORDER BY num DESC";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.CommandType = CommandType.Text;
                SQLiteDataReader sdr = cmd.ExecuteReader();
                if (sdr.HasRows)
                {
                    dt.Load(sdr);
                    connection.Close();
                    return dt.Rows.Count;
                }
                else
                {
                    return 0;
                }
            }
        }




        /// <summary>
        /// 检测用户是否存在
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static int ExistUserDB(int uid)
        {
            // Returns the number of tbl_user rows with u_id = uid, or 0.
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLiteCommand cmd = connection.CreateCommand();
                cmd.CommandText = "SELECT * FROM tbl_user WHERE u_id=@uid";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.CommandType = CommandType.Text;
                SQLiteDataReader sdr = cmd.ExecuteReader();
                if (sdr.HasRows)
                {
                    dt.Load(sdr);
                    cmd = connection.CreateCommand();
                    // Both branches write the same fixed row with key 1 into tbl_commonConfig.
                    // Every call therefore has this side effect, whatever the lookup finds.
                    cmd.CommandText = "INSERT OR REPLACE INTO tbl_commonConfig VALUES(1,'22',NULL) ";
                    cmd.ExecuteScalar();
                    connection.Close();
                    return dt.Rows.Count;
                }
                else
                {
                    cmd = connection.CreateCommand();
                    cmd.CommandText = "INSERT OR REPLACE INTO tbl_commonConfig VALUES(1,'22',NULL) ";
                    cmd.ExecuteScalar();
                    return 0;
                }
            }
        }


        public static void InsertUserDB(int uid)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();
                // Stores uid with four NULLs and five zeros. If the row conflicts with an existing
                // key, INSERT OR REPLACE replaces it and resets those columns.
                cmd.CommandText = "INSERT OR REPLACE INTO tbl_user VALUES(@uid,NULL,NULL,NULL,NULL,0,0,0,0,0) ";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }

        /// <summary>
        /// Returns all tbl_user columns for uid. The table is empty rather than null when there is
        /// no such user.
        /// </summary>
        public static DataTable GetUserDB(int uid)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLiteCommand cmd = connection.CreateCommand();
                cmd.CommandText = "SELECT * FROM tbl_user WHERE u_id=@uid";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.CommandType = CommandType.Text;
                SQLiteDataReader sdr = cmd.ExecuteReader();
                // Load reads every row and column, so the caller indexes the result by column
                // name.
                dt.Load(sdr);
                connection.Close();
                return dt;

            }
        }


        /// <summary>
        /// The string stoptime goes into u_stop_time and the int stopTime into u_dum_num. When no
        /// row has this u_id, nothing changes and no error is raised.
        /// </summary>
        public static void UpdateUserDB(int uid, string stoptime, int stopTime)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();

                cmd.CommandText = "UPDATE tbl_user SET u_stop_time=@u_stop_time,u_dum_num=@u_dum_num where u_id=@uid";
                cmd.Parameters.Add(new SQLiteParameter("u_stop_time", stoptime));
                cmd.Parameters.Add(new SQLiteParameter("u_dum_num", stopTime));
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }

        /// <summary>
        /// Resets u_day_num to 0 for one user and leaves the other columns as they are.
        /// </summary>
        public static void UpdateUserDayNum(int uid)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();

                cmd.CommandText = "UPDATE tbl_user SET u_day_num=0 where u_id=@uid";
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }


        /// <summary>
        /// Stores datetime exactly as the text it is passed. Any formatting must be done by the
        /// caller.
        /// </summary>
        public static void UpdateUserUpdateTimeDB(int uid, string datetime)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                SQLiteCommand cmd = connection.CreateCommand();

                cmd.CommandText = "UPDATE tbl_user SET u_update_time =@u_update_time where u_id=@uid";
                cmd.Parameters.Add(new SQLiteParameter("u_update_time", datetime));
                cmd.Parameters.Add(new SQLiteParameter("uid", uid));
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }


        /// <summary>
        /// 检测字段是否存在
        /// </summary>
        /// <param name="table"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int ExistNameField(string table, string name)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLiteCommand cmd = connection.CreateCommand();
                // Looks for the table's CREATE statement in sqlite_master and tests whether it
                // contains name. This is a substring test, and LIKE ignores ASCII case, so "age"
                // also matches a column "page". The result is 1 when found and 0 otherwise.
                cmd.CommandText = "select * from sqlite_master where name = @table and sql like @name";
                cmd.Parameters.Add(new SQLiteParameter("table", table));
                cmd.Parameters.Add(new SQLiteParameter("name", "%" + name + "%"));
                cmd.CommandType = CommandType.Text;
                SQLiteDataReader sdr = cmd.ExecuteReader();
                if (sdr.HasRows)
                {
                    dt.Load(sdr);
                    connection.Close();
                    return dt.Rows.Count;
                }
                else
                {
                    return 0;
                }
            }
        }


        /// <summary>
        /// 把字段添加到对应的表中
        /// </summary>
        /// <param name="table"></param>
        /// <param name="field"></param>
        public static void AddFieldToTable(string table, string field)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db + ";pooling=false"))
            {
                connection.Open();
                System.Data.DataTable dt = new System.Data.DataTable();
                SQLiteCommand cmd = connection.CreateCommand();
                // Adds an int column. SQLite throws if the column already exists, so callers check
                // with ExistNameField first. Table and field are concatenated into the SQL.
                cmd.CommandText = "alter table " + table + " add column " + field + " int";
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                connection.Close();
            }
        }

        /// <summary>
        /// 抓取视频截图
        /// </summary>
        /// <param name="vFileName"></param>
        /// <param name="flv_img_p"></param>
        /// <param name="serviceFile"></param>
        /// <returns></returns>
        public static bool CatchImg(string vFileName, string flv_img_p, string serviceFile)
        {
            // ffmpeg must sit at cmd2\bin\ffmpeg.exe under the program folder. When it or the
            // video is missing, the method returns false without starting anything.
            string ffmpeg = Program.vSoftPath + @"cmd2\bin\ffmpeg.exe";
            if (!System.IO.File.Exists(ffmpeg) || !System.IO.File.Exists(vFileName))
            {
                return false;
            }
            else
            {
                string MediaPoster = @"640*480";
                System.Diagnostics.ProcessStartInfo processInfo = new System.Diagnostics.ProcessStartInfo(ffmpeg);
                processInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;

                // Double quotes are stripped from both paths so each can be wrapped in quotes. -y
                // overwrites, -ss 8 seeks to 8 seconds, -t 0.1 with image2 writes one frame and -s
                // sets the size to 640*480.
                processInfo.Arguments = "-i \"" + vFileName.Replace("\"", "") + "\" -y -f image2 -ss 8 -t 0.1 -s " + MediaPoster + " \"" + (flv_img_p ?? "").Replace("\"", "") + "\"";
                try
                {
                    // If the process cannot start, the method returns false.
                    System.Diagnostics.Process.Start(processInfo);
                }
                catch
                {
                    return false;
                }
                // The process is not waited on. The method waits a fixed 8 seconds and then
                // reports success only if the image file exists. A video shorter than 8 seconds,
                // or a null flv_img_p, ends in false.
                System.Threading.Thread.Sleep(8000);
                if (System.IO.File.Exists(flv_img_p))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

    }




}
