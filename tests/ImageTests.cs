/*
 * Drives the client's picture windows through ClientStartTests.Open, then checks the results on
 * the local test server. Stored fetches the stored bytes over HTTP. Soap makes a hand-built SOAP
 * call to read flags that the client's models do not carry. Png and Bytes write input files into a
 * shared pictures folder, which the constructor creates, and Ui.PickFiles hands them to the
 * client's file dialogs. Each test passes Open a list of Func<bool> steps: action steps return
 * true, and condition steps such as Shows report whether the window has reached the expected
 * state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Sylavel.Cloud.Release;
using SyroRex;
using SyroRex.newsoft;
using SyroRex.Release;
using Xunit;

namespace Tests
{
    /// <summary>Image management, video covers and logo upload, against the stand-in's image service.</summary>
    public class ImageTests
    {
        /// <summary>
        /// The folder is shared by every test and files are overwritten by name, so each test uses
        /// its own names (slot, big.png, batch1 and so on).
        /// </summary>
        static readonly string Files = Path.Combine(Ui.Dir, "pictures");

        public ImageTests()
        {
            // Each test instance sets the working directory to Ui.Dir again, so relative paths
            // resolve there whatever an earlier test changed.
            Environment.CurrentDirectory = Ui.Dir;
            // CreateDirectory does nothing when the folder already exists, so building many test
            // instances is harmless.
            Directory.CreateDirectory(Files);
        }

        /// <summary>A PNG of the given size in the test's folder.</summary>
        static string Png(string name, int width)
        {
            string path = Path.Combine(Files, name + ".png");
            // The height is fixed at 5 and only the width varies. Width is what Shows compares, so
            // each test picks its own width to tell its picture apart from any earlier one.
            using (Bitmap b = new Bitmap(width, 5)) b.Save(path, ImageFormat.Png);
            return path;
        }

        /// <summary>
        /// Writes count bytes 0, 1, 2, ..., each cut to a byte, so the content repeats every 256.
        /// For example, count 1024*1024 gives a file of exactly 1 MiB that is not a real image.
        /// Only the name, such as big.png or clip.mp4, presents it as a picture or a video.
        /// </summary>
        static string Bytes(string name, int count)
        {
            string path = Path.Combine(Files, name);
            File.WriteAllBytes(path, Enumerable.Range(0, count).Select(i => (byte)i).ToArray());
            return path;
        }

        /// <summary>What the stand-in serves at a stored path, or null when it has nothing there.</summary>
        static byte[] Stored(string path)
        {
            // Any WebException, including a 404 for a path with nothing stored, becomes null, so
            // tests can assert that a file is absent with Assert.Null.
            try { return new WebClient().DownloadData("http://127.0.0.1:8085/files/" + path); }
            catch (WebException) { return null; }
        }

        /// <summary>The stand-in's answer to a raw SOAP call, for what the client's models do not carry.</summary>
        static string Soap(string op, string arguments)
        {
            WebClient c = new WebClient();
            c.Headers["Content-Type"] = "text/xml; charset=utf-8";
            // The SOAPAction header is the quoted namespace plus the operation name. The arguments
            // go into the body verbatim, so callers pass ready-formed elements such as <id>1</id>,
            // and tests match substrings of the raw envelope that comes back.
            c.Headers["SOAPAction"] = "\"http://tempuri.org/" + op + "\"";
            return c.UploadString("http://127.0.0.1:8085/WebService.asmx", "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + op + " xmlns=\"http://tempuri.org/\">" + arguments + "</" + op + "></soap:Body></soap:Envelope>");
        }

        static Func<bool> Shows(Func<PictureBox> box, int width)
        {
            // Calls box() again on each check, so the condition sees the current form instance
            // even after the window has been closed and reopened. A null Image or a different
            // width counts as not yet shown.
            return () => box().Image != null && box().Image.Width == width;
        }

        [Fact]
        public void ImageManagementStoresAPickedPictureMarksTheCategoryAndShowsItAgainWhenReopened()
        {
            // Width 7 marks this picture, so the reopened window can be shown to display this file
            // and not some earlier image.
            string png = Png("slot", 7);
            Func<PictureBox> slot = () => Ui.Get<PictureBox>(Ui.Open<ImageForm>(), "ImageBox3");
            // The steps click slot 3, pick the file and wait for width 7. They then close the
            // window, reopen it from MainForm's menu item and wait for width 7 again, so the
            // second check can only pass if the picture is loaded back for the new window.
            ClientStartTests.Open<ImageForm>("demo", "ToolStripMenuItem1NEWTPGL", null,
                () => { Ui.Click(slot()); return true; },
                Ui.PickFiles(png), Shows(slot, 7),
                () => { Ui.Open<ImageForm>().Close(); return true; },
                () => { Ui.Click((ToolStripItem)Ui.Field(Ui.Open<MainForm>(), "ToolStripMenuItem1NEWTPGL")); return true; },
                () => Ui.Open<ImageForm>() != null, Shows(slot, 7));
            // Slot 3 of category 1 is expected at images_class/1/1_3.png, and the category's
            // isimgtrue value must then be 1.
            Assert.Equal(File.ReadAllBytes(png), Stored("images_class/1/1_3.png"));
            Assert.Equal(1, new WebService().GetModelKid(1).isimgtrue);
        }

        [Fact]
        public void APictureOf1MBOrMoreGivesTheMessageAndIsNotSent()
        {
            // Exactly 1024*1024 bytes, the boundary case: a file of this size must be refused as
            // well.
            string big = Bytes("big.png", 1024 * 1024);
            var seen = ClientStartTests.Open<ImageForm>("demo", "ToolStripMenuItem1NEWTPGL", null,
                () => { Ui.Click(Ui.Get<PictureBox>(Ui.Open<ImageForm>(), "ImageBox9")); return true; }, Ui.PickFiles(big), () => true);
            // Messages in seen have the form caption|text, as matched here.
            Assert.Contains("提示|文件大于1024k，不能超过1024k上传!", seen);
            Assert.Null(Stored("images_class/1/1_9.png"));
        }

        [Fact]
        public void VideoFormsBatchWindowUploadsSeveralCoversForTheCategoryAndMarksEachRow()
        {
            // Widths 3 and 4 make the two covers' bytes differ, so each stored path can be matched
            // to its own file.
            string[] files = { Png("batch1", 3), Png("batch2", 4) };
            string[] states = null;
            try
            {
                ClientStartTests.Open<VideoForm>("demo", "ToolStripMenuItemVideo", null,
                    () => { Ui.Click(Ui.Get<Button>(Ui.Open<VideoForm>(), "Btn_Batch")); return true; },
                    () => { BatchForm batch = Ui.Open<BatchForm>(); if (batch == null) return false; Ui.Click(Ui.Get<Button>(batch, "Btn_Choice")); return true; },
                    Ui.PickFiles(files),
                    // As under a debugger on Windows: the worker may touch the window only through its thread.
                    () => { Control.CheckForIllegalCrossThreadCalls = true; Ui.Click(Ui.Get<Button>(Ui.Open<BatchForm>(), "Btn_Upload")); return true; },
                    () => (states = Ui.Get<ListView>(Ui.Open<BatchForm>(), "listViewImage").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray()).All(s => s == "已上传"),
                    () => Ui.Get<Button>(Ui.Open<BatchForm>(), "Btn_Upload").Enabled);
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            // states is captured by the condition that saw every row marked. The length check
            // makes sure both picked files were listed, because All is also true for an empty
            // list.
            Assert.Equal(2, states.Length);
            // Covers are expected under Upload/Images/1/1/, numbered from 1 in the order the files
            // were picked.
            Assert.Equal(File.ReadAllBytes(files[0]), Stored("Upload/Images/1/1/1.png"));
            Assert.Equal(File.ReadAllBytes(files[1]), Stored("Upload/Images/1/1/2.png"));
        }

        [Fact]
        public void ABatchFileThatIsGoneWhenSentEndsTheUploadWithTheErrorAndTheButtonsBack()
        {
            // The file exists when it is picked and is deleted just before Upload is clicked, so
            // the failure can only happen at send time.
            string gone = Png("gone", 3);
            var seen = ClientStartTests.Open<VideoForm>("demo", "ToolStripMenuItemVideo", null,
                () => { Ui.Click(Ui.Get<Button>(Ui.Open<VideoForm>(), "Btn_Batch")); return true; },
                () => { BatchForm batch = Ui.Open<BatchForm>(); if (batch == null) return false; Ui.Click(Ui.Get<Button>(batch, "Btn_Choice")); return true; },
                Ui.PickFiles(gone),
                () => { File.Delete(gone); Ui.Click(Ui.Get<Button>(Ui.Open<BatchForm>(), "Btn_Upload")); return true; },
                () => Ui.Get<Button>(Ui.Open<BatchForm>(), "Btn_Upload").Enabled);
            // The failure message has a fixed prefix followed by the reason, so only the prefix is
            // matched, and the all-uploaded message must not appear as well.
            Assert.Contains(seen, m => m.StartsWith("提示|上传失败，原因："));
            Assert.DoesNotContain("提示|文件全部上传成功！", seen);
        }

        [Fact]
        public void AVideoForASlotIsStoredAndMarksTheCategory()
        {
            string video = Bytes("clip.mp4", 4096);
            // The last step waits until the server has the file, because the upload is not assumed
            // to be complete when the click returns.
            ClientStartTests.Open<VideoForm>("demo", "ToolStripMenuItemVideo", null,
                () => { Ui.Click(Ui.Get<PictureBox>(Ui.Open<VideoForm>(), "ImageBox07")); return true; },
                Ui.PickFiles(video),
                () => Stored("images_class/1/1_7.mp4") != null);
            Assert.Equal(File.ReadAllBytes(video), Stored("images_class/1/1_7.mp4"));
            string model = Soap("GetModelKid", "<id>1</id>");
            Assert.Contains("<isvideotrue>1</isvideotrue>", model);
            // The model's video_slots text must end with 7 followed by a comma, which shows slot 7
            // was recorded.
            Assert.Contains("7,</video_slots>", model);
        }

        [Fact]
        public void EachOfTheFiveLogoPicturesUploadsTellsTheServiceAndShowsTheNewPicture()
        {
            // The five boxes pair by position with the five flags checked after the run.
            string[] boxes = { "Pic_Logo", "Pic_Banner1", "Pic_Banner2", "Pic_Banner3", "pic_wx" };
            // SelectMany flattens three steps per box, 15 in all. Box i gets a PNG 11+i pixels
            // wide, so pic_wx at i=4 gets logo4.png, 15 pixels wide.
            var steps = boxes.SelectMany((box, i) => new Func<bool>[]
            {
                () => { Ui.Click(Ui.Get<PictureBox>(Ui.Open<IndexForm>(), box)); return true; },
                Ui.PickFiles(Png("logo" + i, 11 + i)),
                Shows(() => Ui.Get<PictureBox>(Ui.Open<IndexForm>(), box), 11 + i),
            }).ToArray();
            ClientStartTests.Open<IndexForm>("demo", "logoUploadToolStripMenuItem", null, steps);
            string member = Soap("GetLogin", "<name>demo</name><pwds>demo123</pwds>");
            foreach (string told in new[] { "logo", "hflogo1", "hflogo2", "hflogo3", "wx" })
                Assert.Contains("<" + told + ">1</" + told + ">", member);
            // The WeChat picture is the fifth box, so its file is logo4.png. It is stored under
            // the name wx_logo.jpg, yet its bytes must equal the PNG that was sent.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Files, "logo4.png")), Stored("images_class/1/wx_logo.jpg"));
        }
    }
}
