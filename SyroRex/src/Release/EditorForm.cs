/*
 * Hosts a web-page rich-text editor in a WebBrowser and exposes this form to the page's script, so
 * the page can push its content back through RequestContent and the form can push stored content
 * in through SetDetailContent. The caller sets the public fields before the form loads. The
 * owner's Tag supplies the title and category id, and _ETid chooses between publishing a new
 * article and updating an existing one. The button then sends the held content to WebService and
 * sets DialogResult.OK on success, which closes the form when it was shown modally.
 */
using SyroRex.newsoft;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace SyroRex.Release
{
    [ComVisible(true)]
    public partial class EditorForm : Form
    {
        /// <summary>
        /// The configured editor address always gets the query "?sid=0" appended.
        /// </summary>
        private string vEditorUrl = System.Configuration.ConfigurationManager.AppSettings["vEditorUrl"] + "?sid=" + 0;
        public GetHtmlContentDelegate vHtmlContent;
        /// <summary>
        /// A non-empty value switches the form to edit mode on load, and it must parse as an int
        /// when the update is sent.
        /// </summary>
        public string _ETid = "";
        public string _Sid = "";
        public string _Editor = "";
        /// <summary>
        /// Read only in EditorForm_Load, so it must be set before the form is shown.
        /// </summary>
        public bool vHideRelease = false;
        public string vContent = "";
        public EditorForm()
        {
            InitializeComponent();
            HTMLEditor();
        }

        private void EditorForm_Load(object sender, EventArgs e)
        {
            if (vHideRelease) { this.Btn_Release.Visible = false; }
            // Owner.Tag is expected as "title|category id"; for example, "News|12" gives the title
            // "News" here and category 12 in Btn_Release_Click. A missing Owner or Tag throws
            // here.
            string tagStr = this.Owner.Tag.ToString().Split('|')[0];
            this.Text = tagStr;
            if (_ETid != "")
            {
                vContent = _Editor.ToString();
                // Btn_Release_Click chooses its branch by this caption, so the caption text is the
                // mode flag.
                Btn_Release.Text = "修改文章";
            }
            else
            {
                Btn_Release.Text = "发布文章";
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Navigates to the same address the constructor already assigned; the page's script
            // can reach this form only because ObjectForScripting is this ComVisible instance.
            WebBrowserContent.Navigate(vEditorUrl);
            WebBrowserContent.ObjectForScripting = this; // map the C# client with JS    
            base.OnLoad(e);
        }

        public void HTMLEditor()
        {
            //加载富文本编辑器
            WebBrowserContent.Url = new Uri(vEditorUrl, UriKind.Absolute);
            this.WebBrowserContent.ObjectForScripting = this;// map the C# client with JS
        }

        /// <summary>
        /// 设置文章内容
        /// </summary>
        public void SetDetailContent()
        {
            // Calls the page's setHtml function with the held content, so it works only after the
            // editor page has loaded.
            WebBrowserContent.Document.InvokeScript("setHtml", new string[1] { vContent });
        }

        /// <summary>
        /// 获取编辑器中的内容
        /// </summary>
        /// <returns>编辑器中的内容</returns>
        public string GetContent()
        {
            return vContent;
        }

        /// <summary>
        /// 接受JS端传递过来的参数赋值
        /// </summary>
        /// <param name="str"></param>
        public void RequestContent(string str)
        {
            // Called by the page's script with the editor's content.
            this.vContent = str;
            // For a null or empty string, the counter and button state are left as they were.
            if (!string.IsNullOrEmpty(this.vContent))
            {
                this.lblCount.Text = "当前字数:" + this.vContent.Length;
                // The length counts every character received, markup included; 299 characters
                // disables publishing and 300 enables it.
                if (this.vContent.Length < 300)
                    this.Btn_Release.Enabled = false;
                else
                    this.Btn_Release.Enabled = true;
            }
        }

        /// <summary>
        ///  HTML镞a标签
        /// </summary>
        /// <param name="Htmlstring"></param>
        /// <returns></returns>
        public static string DropHtmlA(string Htmlstring)
        {
            // The regex matches "<a>" or "<a" followed by whitespace, but not tags such as
            // "<abbr>"; for example, "<a href='x'>t</a>" becomes "t".
            if (string.IsNullOrEmpty(Htmlstring)) return "";

            ////删除所有开始A标签
            Htmlstring = Regex.Replace(Htmlstring, @"<A(\s[^>]*)?>", "", RegexOptions.IgnoreCase);
            //删除所有结束A标签
            Htmlstring = Regex.Replace(Htmlstring, @"</A\s*>", "", RegexOptions.IgnoreCase);
            ////删除所有空格符<p>&nbsp;</p>, after the promo sentence (which ends in one) is replaced
            Htmlstring = Htmlstring.
                Replace("大家可以点击 http://promo.example/?p=10314 ，来免费获取视频处理软件，或者保存上面的图片到手机相册，发送给微信好友扫描下面二维码，免费获取视频处理软件。<p>&nbsp", @"<p align=""center"" contenteditable=""false""><img style=""display: block; margin-left: auto; margin-right: auto;"" src=""http://app.promo.example/AppInfo_GXP/QRcode.png"" alt="""" width=""199"" height=""199""></p><p align=""center"" contenteditable=""false"">大家可以保存上面的图片到手机相册，发送给微信好友扫描下面二维码，免费获取视频处理软件。<p>&nbsp").
                Replace("大家可以点击 http://promo.example/?p=10314 ，来免费获取视频处理软件，或者保存上面的图片到手机相册，发送给微信好友扫描下面二维码，免费获取视频处理软件。<p>&nbsp", "").
                Replace("&nbsp;", "").Replace("<p></p>", "").Replace("<p>&nbsp;</p>", "");
            return Htmlstring;
        }

        private void Btn_Release_Click(object sender, EventArgs e)
        {
            ///发布文章
            if (this.Btn_Release.Text.Contains("发布"))
            {
                if (DialogResult.Yes == MessageBox.Show("确认发布文章？", "云推广", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // Only the publish path strips links and blank paragraphs through DropHtmlA;
                    // the update path below sends vContent unchanged.
                    dt_article_content model = new dt_article_content()
                    {
                        cid = Convert.ToInt32(this.Owner.Tag.ToString().Split('|')[1]),
                        uid = Program.vMember.id,
                        content = DropHtmlA(this.vContent)
                    };
                    WebService service = new WebService();
                    int result = service.AddContext(model);
                    if (result > 0)
                    {
                        MessageBox.Show("发布成功！", "提示");
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("发布失败！", "提示");
                    }
                }
            }
            else
            {
                ///修改文章
                WebService service = new WebService();
                int result = service.UpdateContext(int.Parse(_ETid), this.vContent.ToString());
                if (result > 0)
                {
                    MessageBox.Show("修改成功！", "提示");
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("修改失败！", "提示");
                }
            }

        }

        public string GetStr(string content, string changestring)
        {
            // The lazy match runs from each "<" to the nearest ">", including across newlines, so
            // GetStr("<b>hi</b>", "") returns "hi".
            string str = "<(.|\n)+?>";
            Regex regex = new Regex(str);
            string result = regex.Replace(content, changestring);
            return result;
        }

        private void RichContent_TextChanged(object sender, EventArgs e)
        {
            // Shares lblCount with RequestContent, so whichever runs last sets the label.
            this.lblCount.Text = "当前字数:" + this.RichContent.Text.Length;
        }
    }

}
