/*
 * Tests content management through the client's own windows. Each test signs in with
 * ClientStartTests.Open, keeps the opened ContentForm in a static field, and drives the form's
 * list, buttons and EditorForm through step functions. The helpers read one list column, wrap
 * steps that need a visible editor, click a named button, and call the list's private double-click
 * handler by reflection. The assertions compare listed text, button states and collected messages
 * with the articles that the signed-in member is expected to have.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SyroRex;
using SyroRex.Release;
using Xunit;

namespace Tests
{
    /// <summary>Content management: MainForm's menu opens ContentForm, which works with EditorForm and the service.</summary>
    public class ContentTests
    {
        /// <summary>
        /// Set by WithContent's first step and read by every helper below. Because the field is
        /// static, each test replaces the previous test's form.
        /// </summary>
        static ContentForm content;

        /// <summary>Signs in, opens content management, runs the steps, and answers publish prompts with Yes.</summary>
        static System.Collections.Generic.List<string> WithContent(string member, params Func<bool>[] steps)
        {
            // The publish confirmation 确认发布文章？ gets Yes and every other box gets OK; Open still
            // declines the promotion prompt before this reply is consulted.
            return ClientStartTests.Open<ContentForm>(member, "ToolStripMenuItem1NEWNRGL", text => text == "确认发布文章？" ? DialogResult.Yes : DialogResult.OK,
                new Func<bool>[] { () => (content = Ui.Open<ContentForm>()) != null }.Concat(steps).ToArray());
        }

        static ListView List { get { return Ui.Get<ListView>(content, "listViewContent"); } }

        static string[] Column(int index)
        {
            // The index selects a sub-item, and 0 is the item's own text; the tests read column 2
            // for article text and column 3 for import status.
            return List.Items.Cast<ListViewItem>().Select(i => i.SubItems[index].Text).ToArray();
        }

        static Func<bool> InEditor(Func<EditorForm, bool> step)
        {
            return () =>
            {
                EditorForm editor = Ui.Open<EditorForm>();
                // The step runs only once the editor exists and is visible; a false result from
                // the step counts the same as a missing editor.
                return editor != null && editor.Visible && step(editor);
            };
        }

        static Func<bool> Click(string button)
        {
            return () => { Ui.Click(Ui.Get<Button>(content, button)); return true; };
        }

        [Fact]
        public void CategoriesAndTheirArticlesAreListedAndAnotherCategoryListsItsOwn()
        {
            string[] first = null, second = null, categories = null;
            WithContent("demo", () =>
            {
                ComboBox cate = Ui.Get<ComboBox>(content, "CBox_Cate");
                categories = Enumerable.Range(0, cate.Items.Count).Select(i => cate.GetItemText(cate.Items[i])).ToArray();
                first = Column(1);
                // Selecting the second category is expected to reload the list, so second must
                // hold only that category's article.
                cate.SelectedIndex = 1;
                second = Column(1);
                return true;
            });
            Assert.Equal(new[] { "Demo News", "Demo Products" }, categories);
            Assert.Equal(new[] { "1", "2" }, first.Take(2));
            Assert.DoesNotContain("3", first);
            Assert.Equal(new[] { "3" }, second);
        }

        [Fact]
        public void AnArticleOf300CharactersIsPublishedWithoutItsLinksAndListedAfterRefresh()
        {
            // The Guid makes the text unique, so the published row can be found by its prefix
            // among articles left by earlier runs.
            string text = Guid.NewGuid() + new string('文', 300);
            // A link and another tag starting with a, then the promo sentence that becomes the QR block.
            string sent = text + "<a href=\"http://link.example/\">链接</a><abbr>缩写</abbr>大家可以点击 http://promo.example/?p=10314 ，来免费获取视频处理软件，" +
                "或者保存上面的图片到手机相册，发送给微信好友扫描下面二维码，免费获取视频处理软件。<p>&nbsp;</p>";
            bool shortDisabled = false;
            string listed = null;
            var seen = WithContent("demo", Click("BtnAdd"), InEditor(editor =>
            {
                // text is a 36-character Guid plus 300 characters, 336 in all. Substring(40)
                // leaves 296, under 300, so Btn_Release must be disabled for it.
                editor.RequestContent(text.Substring(40));
                shortDisabled = !Ui.Get<Button>(editor, "Btn_Release").Enabled;
                editor.RequestContent(sent);
                Ui.Click(Ui.Get<Button>(editor, "Btn_Release"));
                return true;
            }), () => Ui.Open<EditorForm>() == null, Click("Btnupdate"), () => (listed = Column(2).FirstOrDefault(c => c.StartsWith(text))) != null);
            // The anchor must be reduced to its text 链接 while <abbr> stays as it is, and an image
            // paragraph must follow it.
            Assert.StartsWith(text + "链接<abbr>缩写</abbr><p align=\"center\" contenteditable=\"false\"><img ", listed);
            Assert.EndsWith("发送给微信好友扫描下面二维码，免费获取视频处理软件。", listed);
            Assert.True(shortDisabled);
            Assert.Contains("云推广|确认发布文章？", seen);
            Assert.Contains("提示|发布成功！", seen);
        }

        [Fact]
        public void WithoutACategoryAddingShowsTheMessageAndShowingAllListsNothing()
        {
            // For a member with no categories, adding must show the message and open no editor,
            // and showing all must leave the list empty.
            var seen = WithContent("fresh", Click("BtnAdd"), () => { Ui.Get<Button>(content, "Btnupdate").PerformClick(); return List.Items.Count == 0; });
            Assert.Contains("提示|你还没有添加分类", seen);
            Assert.Null(Ui.Open<EditorForm>());
        }

        /// <summary>Selects a row and double-clicks it, as the list's handler gets it.</summary>
        static void DoubleClick(int row)
        {
            List.Items[row].Selected = true;
            // The handler is private, so it is called by reflection with a left double-click at
            // (10, 10); the row is selected first so that the handler has a selection to act on.
            typeof(ContentForm).GetMethod("listViewContent_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(content, new object[] { List, new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
        }

        [Fact]
        public void ADoubleClickedArticleOpensWithItsTextAndSavingChangesIt()
        {
            string listed = null, opened = null, changed = "改过的文章" + Guid.NewGuid() + new string('改', 300);
            var seen = WithContent("demo", () =>
            {
                listed = Column(2)[1];
                // BeginInvoke posts the double-click to the form's message loop, so this step
                // returns before the handler runs.
                content.BeginInvoke(new MethodInvoker(() => DoubleClick(1)));
                return true;
            }, InEditor(editor =>
            {
                // vContent must equal the text that the list showed for the same row.
                opened = editor.vContent;
                Assert.Equal("修改文章", Ui.Get<Button>(editor, "Btn_Release").Text);
                editor.RequestContent(changed);
                Ui.Click(Ui.Get<Button>(editor, "Btn_Release"));
                return true;
            }), () => Ui.Open<EditorForm>() == null, Click("Btnupdate"), () => Column(2)[1] == changed);
            Assert.Equal(listed, opened);
            Assert.Contains("提示|修改成功！", seen);
        }

        [Fact]
        public void ImportAddsFilesOf300To3000CharactersAndListsTheOthersAsFailed()
        {
            string dir = Path.Combine(Ui.Dir, "import");
            Directory.CreateDirectory(dir);
            // The files are written in GBK, the encoding the import is expected to read.
            Encoding gbk = Encoding.GetEncoding("GBK");
            // 300 and 3000 lie on the edges of the accepted range and 299 and 3001 lie just
            // outside it, so two files must succeed and two must fail.
            int[] lengths = { 299, 300, 3000, 3001 };
            foreach (int n in lengths)
                File.WriteAllText(Path.Combine(dir, n + ".txt"), new string('导', n), gbk);
            string[] status = null, names = null;
            var seen = WithContent("demo", Click("ImportBtn"), Ui.PickFiles(lengths.Select(n => Path.Combine(dir, n + ".txt")).ToArray()),
                () => List.Items.Count == 4 && Ui.Open<Form>() != null, () =>
                {
                    status = Column(3);
                    names = Column(2).Select(Path.GetFileName).ToArray();
                    return true;
                }, () => { DoubleClick(1); return Ui.Open<EditorForm>() == null; });
            Assert.Equal(new[] { "299.txt", "300.txt", "3000.txt", "3001.txt" }, names);
            Assert.Equal(new[] { "导入失败", "导入成功", "导入成功", "导入失败" }, status);
            // Each of the two rejected files gives one size message, so exactly two are expected.
            Assert.Equal(2, seen.Count(m => m.Contains("文件太大，文章大于3000位或过短，少于300位")));
        }
    }
}
