/*
 * Shows ten image slots for the selected category and uploads an image into a slot on click. Load
 * fills the combo box and then sets fig, so only later selection changes reload the slots. Each
 * slot first points at a .jpg address; when loading fails, LoadCompleted retries with the next
 * extension in Extensions until the list runs out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyroRex.Common;

namespace SyroRex.Release
{
    /// <summary>
    /// 图片管理：选择栏目，显示其图片；点击图片位上传一张（Utils.OpenFile）。
    /// 批量上传（BatchForm）存的是视频封面，见 VideoForm。
    /// </summary>
    public class ImageForm : Form
    {
        private const int Slots = 10;
        /// <summary>Utils.OpenFile 可上传的扩展名，按其筛选顺序</summary>
        private static readonly string[] Extensions = { ".jpg", ".gif", ".png", ".jpeg" };
        /// <summary>
        /// This is set only after Load has filled the box; until then, SelectedIndexChanged does
        /// nothing.
        /// </summary>
        private bool fig = false;
        private OpenFileDialog vOpenFile = new OpenFileDialog();
        private ComboBox CBox_Cate;
        private Label label1;
        private PictureBox[] ImageBoxes = new PictureBox[Slots];

        public ImageForm()
        {
            InitializeComponent();
        }

        private void ImageForm_Load(object sender, EventArgs e)
        {
            Utils.LoadCate2(CBox_Cate);
            fig = true;
            ShowImages();
        }

        /// <summary>
        /// 图片位 n 的地址：图片存储目录下 images_class/会员/栏目_n 加扩展名
        /// </summary>
        private string ImageUrl(string name, string extension)
        {
            // Example: category 5, slot 3 gives API_ImageUrl + "images_class/" + member id +
            // "/5_3.jpg".
            return Program.API_ImageUrl + "images_class/" + Program.vMember.id + "/" + name + extension;
        }

        private void ShowImages()
        {
            if (CBox_Cate.SelectedValue == null) return;
            for (int i = 1; i <= Slots; i++)
            {
                ImageBoxes[i - 1].ImageLocation = ImageUrl(CBox_Cate.SelectedValue + "_" + i, ".jpg");
            }
        }

        /// <summary>
        /// 图片位的图片按上传时的扩展名存储：取不到时试下一个扩展名
        /// </summary>
        private void ImageBox_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            // Example: a failed "5_1.jpg" has index 0, so next is 1 and the slot retries as .gif.
            // After .jpeg fails, next is 4 and retrying stops. A successful load, or an extension
            // not in the list (next 0), changes nothing.
            int next = Array.IndexOf(Extensions, Path.GetExtension(box.ImageLocation)) + 1;
            if (e.Error != null && next > 0 && next < Extensions.Length)
            {
                box.ImageLocation = Path.ChangeExtension(box.ImageLocation, Extensions[next]);
            }
        }

        private void CBox_Cate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fig) ShowImages();
        }

        private void ImageBox_Click(object sender, EventArgs e)
        {
            if (CBox_Cate.SelectedValue == null) return;
            PictureBox box = (PictureBox)sender;
            // The slot number comes from the Tag set in InitializeComponent, which runs from 1 to
            // 10.
            string name = CBox_Cate.SelectedValue + "_" + box.Tag;
            if (Utils.OpenFile(vOpenFile, name) == "OK")
            {
                // The slot is updated only on "OK", using the extension of the chosen file so it
                // matches the stored name.
                box.ImageLocation = ImageUrl(name, Path.GetExtension(vOpenFile.FileName));
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.CBox_Cate = new ComboBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "栏目：";
            this.CBox_Cate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBox_Cate.Location = new Point(60, 12);
            this.CBox_Cate.Name = "CBox_Cate";
            this.CBox_Cate.Size = new Size(200, 20);
            this.CBox_Cate.SelectedIndexChanged += new EventHandler(this.CBox_Cate_SelectedIndexChanged);
            for (int i = 0; i < Slots; i++)
            {
                PictureBox box = new PictureBox();
                box.BorderStyle = BorderStyle.FixedSingle;
                box.Location = new Point(12 + (i % 5) * 100, 46 + (i / 5) * 100);
                box.Name = "ImageBox" + (i + 1);
                box.Size = new Size(90, 90);
                box.SizeMode = PictureBoxSizeMode.Zoom;
                box.Tag = (i + 1).ToString();
                box.Click += new EventHandler(this.ImageBox_Click);
                box.LoadCompleted += new AsyncCompletedEventHandler(this.ImageBox_LoadCompleted);
                this.ImageBoxes[i] = box;
                this.Controls.Add(box);
            }
            this.ClientSize = new Size(514, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CBox_Cate);
            this.Name = "ImageForm";
            this.Text = "图片管理";
            this.Load += new EventHandler(this.ImageForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
