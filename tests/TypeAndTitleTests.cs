/*
 * Drives TypeForm's add and rename buttons and TitleForm's paging buttons, reading ListView
 * columns with Column to check what the windows show. Type fills the name box and clicks the given
 * button, so one helper serves both adding and renaming. The category test then opens ContentForm
 * to check that the renamed category reached its picker.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyroRex.Release;
using Xunit;

namespace Tests
{
    /// <summary>Category upload (TypeForm) and title management (TitleForm) from MainForm's menus.</summary>
    public class TypeAndTitleTests
    {
        static string[] Column(Form form, string list, int index)
        {
            // index picks the sub-item column. Column 0 is used here only to count rows.
            return Ui.Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.SubItems[index].Text).ToArray();
        }

        static Func<bool> Type(string name, string button)
        {
            return () =>
            {
                TypeForm form = Ui.Open<TypeForm>();
                Ui.Get<TextBox>(form, "txtName").Text = name;
                Ui.Click(Ui.Get<Button>(form, button));
                return true;
            };
        }

        [Fact]
        public void AnAddedCategoryIsListedThereAndInThePickersAndRenamingShowsTheNewName()
        {
            // Six hex characters keep the name unique across runs.
            string name = "Cate " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] listed = null, renamed = null;
            var seen = ClientStartTests.Open<TypeForm>("poster", "toolStripMenuItemType", null, Type(name, "btnAdd"),
                () => (listed = Column(Ui.Open<TypeForm>(), "listViewType", 1)).Contains(name), () =>
                {
                    ListView list = Ui.Get<ListView>(Ui.Open<TypeForm>(), "listViewType");
                    // The new category is taken to be the last row, which is selected before the
                    // rename.
                    list.Items.Cast<ListViewItem>().Last().Selected = true;
                    return true;
                }, Type(name + " new", "btnRename"), () => (renamed = Column(Ui.Open<TypeForm>(), "listViewType", 1)).Contains(name + " new"));
            Assert.Contains("提示|分类添加成功！", seen);
            // The renamed list must no longer hold the old name.
            Assert.DoesNotContain(name, renamed);

            string[] picker = null;
            ClientStartTests.Open<ContentForm>("poster", "ToolStripMenuItem1NEWNRGL", null, () =>
            {
                ComboBox cate = Ui.Get<ComboBox>(Ui.Open<ContentForm>(), "CBox_Cate");
                picker = cate.Items.Cast<object>().Select(cate.GetItemText).ToArray();
                return true;
            });
            Assert.Contains(name + " new", picker);
        }

        [Fact]
        public void AnEmptyNameIsRefusedBeforeAnythingIsSent()
        {
            int before = -1, after = -1;
            var seen = ClientStartTests.Open<TypeForm>("demo", "toolStripMenuItemType", null, () =>
            {
                before = Column(Ui.Open<TypeForm>(), "listViewType", 0).Length;
                return true;
            }, Type("  ", "btnAdd"), () =>
            {
                after = Column(Ui.Open<TypeForm>(), "listViewType", 0).Length;
                return true;
            });
            // Messages with the other caption are ignored, and exactly one refusal must remain.
            Assert.Equal(new[] { "提示|请输入分类名称" }, seen.Where(m => !m.StartsWith("提示信息！")));
            // The row count must not change when the name is blank.
            Assert.Equal(before, after);
        }

        [Fact]
        public void TitlesAreCountedAndPagedToTheLastPage()
        {
            string count = null, last = null;
            string[] first = null, second = null, back = null;
            bool nextOnLast = true, prevOnFirst = true;
            ClientStartTests.Open<TitleForm>("demo", "XXXToolStripMenuItem", null, () =>
            {
                TitleForm form = Ui.Open<TitleForm>();
                count = Ui.Get<Label>(form, "lblCount").Text;
                first = Column(form, "listViewTitle", 1);
                prevOnFirst = Ui.Get<Button>(form, "btnPrev").Enabled;
                // PerformClick raises Click on this thread before it returns, so each read right
                // after it sees the new page.
                Ui.Get<Button>(form, "btnNext").PerformClick();
                second = Column(form, "listViewTitle", 1);
                last = Ui.Get<Label>(form, "lblCount").Text;
                nextOnLast = Ui.Get<Button>(form, "btnNext").Enabled;
                Ui.Get<Button>(form, "btnPrev").PerformClick();
                back = Column(form, "listViewTitle", 1);
                return true;
            });
            Assert.StartsWith("共 ", count);
            // Demo's titles fill two pages of ten: page 1 lists Demo title 1 to 10, and page 2
            // starts at Demo title 11.
            Assert.EndsWith("第 1/2 页", count);
            Assert.Equal(Enumerable.Range(1, 10).Select(i => "Demo title " + i), first);
            Assert.Equal("Demo title 11", second[0]);
            Assert.EndsWith("第 2/2 页", last);
            // Previous is disabled on the first page and Next on the last.
            Assert.False(prevOnFirst);
            Assert.False(nextOnLast);
            Assert.Equal(first, back);
        }
    }
}
