/*
 * Shows twenty cover thumbnails for the category chosen in a drop-down and lets the user replace
 * one or batch-set them. On load and on each category change, the category's settings are fetched
 * once through the web service, and every slot from 1 to 20 is pointed at an address built from a
 * URL template. That address uses the slot number and either the partner ids or the member and
 * category ids. Clicking a thumbnail opens a file dialog keyed by category and slot, then reloads
 * only that slot, while the batch button opens a separate modal dialog for the category. The
 * loaded flag keeps change events quiet until the first fill, and each box's Tag must hold its
 * slot number for clicks to reach the right slot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyroRex.newsoft;
using SyroRex.Common;

namespace SyroRex.Release
{
    public class VideoForm : Form
    {
        /// <summary>
        /// The service client is used for the per-category GetModelKid lookups that decide which
        /// image host is used.
        /// </summary>
        private WebService w = new WebService();
        /// <summary>
        /// Stays false until VideoForm_Load has filled the category list; until then
        /// CBox_Cate_SelectedIndexChanged does nothing.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// One dialog instance is reused for every thumbnail click and handed to
        /// Utils.OpenFileVideo each time.
        /// </summary>
        private OpenFileDialog vOpenFile = new OpenFileDialog();
        private IContainer components = null;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private ComboBox CBox_Cate;
        private Label label62;
        private Button Btn_Batch;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private PictureBox ImageBox05;
        private PictureBox ImageBox04;
        private PictureBox ImageBox03;
        private PictureBox ImageBox02;
        private PictureBox ImageBox01;
        private Label label8;
        private Label label7;
        private Label label6;
        private PictureBox ImageBox08;
        private PictureBox ImageBox07;
        private PictureBox ImageBox06;
        private Label label10;
        private Label label9;
        private PictureBox ImageBox10;
        private PictureBox ImageBox09;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label16;
        private Label label15;
        private PictureBox ImageBox15;
        private PictureBox ImageBox14;
        private PictureBox ImageBox13;
        private PictureBox ImageBox12;
        private PictureBox ImageBox11;
        private Label label22;
        private PictureBox ImageBox16;
        private Label label23;
        private Label label18;
        private Label label17;
        private Label label14;
        private PictureBox ImageBox20;
        private PictureBox ImageBox19;
        private PictureBox ImageBox18;
        private PictureBox ImageBox17;

        public VideoForm()
        {
            // Builds all boxes, labels and event hookups; the thumbnails stay empty until the Load
            // event fills them.
            InitializeComponent();
        }

        private void VideoForm_Load(object sender, EventArgs e)
        {
            Utils.LoadCate2(CBox_Cate);
            // This assumes LoadCate2 left a selected item whose value parses as an int; a null or
            // non-numeric SelectedValue throws here.
            article_class model = this.w.GetModelKid(int.Parse(CBox_Cate.SelectedValue.ToString()));
            // The flag is set only after the initial fill, so SelectedIndexChanged events raised
            // while LoadCate2 fills the list do not fetch the model or reload the thumbnails.
            this.loaded = true;
            // Slots run from 1 to 20 to match the cases in LoadImage and the tags given to the
            // boxes.
            for (int i = 1; i <= 20; i++)
            {
                this.RefreshImage(i, model);
            }
        }
        /// <summary>
        /// Maps slot numbers 1 to 20 to their boxes. Any other number returns a new PictureBox that
        /// is not on the form, so writes to it never show.
        /// </summary>
        public PictureBox LoadImage(int vNum)
        {
            // Starting from a fresh box rather than null lets RefreshImage set ImageLocation for
            // any number without a null check.
            PictureBox imgTemp = new PictureBox();
            switch (vNum)
            {
                case 1: imgTemp = ImageBox01; break;
                case 2: imgTemp = ImageBox02; break;
                case 3: imgTemp = ImageBox03; break;
                case 4: imgTemp = ImageBox04; break;
                case 5: imgTemp = ImageBox05; break;
                case 6: imgTemp = ImageBox06; break;
                case 7: imgTemp = ImageBox07; break;
                case 8: imgTemp = ImageBox08; break;
                case 9: imgTemp = ImageBox09; break;
                case 10: imgTemp = ImageBox10; break;
                case 11: imgTemp = ImageBox11; break;
                case 12: imgTemp = ImageBox12; break;
                case 13: imgTemp = ImageBox13; break;
                case 14: imgTemp = ImageBox14; break;
                case 15: imgTemp = ImageBox15; break;
                case 16: imgTemp = ImageBox16; break;
                case 17: imgTemp = ImageBox17; break;
                case 18: imgTemp = ImageBox18; break;
                case 19: imgTemp = ImageBox19; break;
                case 20: imgTemp = ImageBox20; break;
            }

            return imgTemp;
        }
        /// <summary>
        /// Points box vNum at its cover address. Nothing happens when no category is selected.
        /// </summary>
        public void RefreshImage(int vNum, article_class model)
        {
            // The check runs once per slot, so with no selection the twenty-slot loops in the load
            // and change handlers leave every box as it was.
            if (this.CBox_Cate.SelectedValue != null)
            {

                string vCateId = CBox_Cate.SelectedValue.ToString();
                // The model's fields are read directly, so a null model from GetModelKid throws
                // here.
                if ((model.web_source != 0) && (model.website_cid != 0) && (model.website_uid != 0) && (model.istrue != 2))
                {
                    PictureBox imgTemp = LoadImage(vNum);
                    // When the category is linked to a partner site (web_source, website_cid and
                    // website_uid all nonzero, and istrue not 2), the service host in the template
                    // is replaced with the host from GetImgFile. The template is then filled with
                    // the partner uid, the partner cid and the slot number.
                    imgTemp.ImageLocation = string.Format(Program.API_VideoUrl.Replace("api.elvelin.com", Sylavel.Common.Utils.GetImgFile(model.web_source)), model.website_uid, model.website_cid, vNum);
                    imgTemp.Refresh();
                }
                else
                {
                    PictureBox imgTemp = LoadImage(vNum);
                    // In every other case the template is filled with the member id, the selected
                    // category id and the slot number.
                    imgTemp.ImageLocation = string.Format(Program.API_VideoUrl, Program.vMember.id, vCateId, vNum);
                    imgTemp.Refresh();
                }
            }
        }
        /// <summary>
        /// Reloads all twenty thumbnails for the newly chosen category, but only once the form has
        /// finished loading.
        /// </summary>
        private void CBox_Cate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                // Both branches fetch the model for the selected value and reload every slot, so
                // index 0 gets the same treatment as any other index.
                if (this.CBox_Cate.SelectedIndex > 0)
                {
                    // The model is fetched once per change and shared by all twenty RefreshImage
                    // calls.
                    article_class model = this.w.GetModelKid(int.Parse(CBox_Cate.SelectedValue.ToString()));
                    for (int i = 1; i <= 20; i++)
                    {
                        this.RefreshImage(i, model);
                    }
                }
                else
                {
                    article_class model = this.w.GetModelKid(int.Parse(CBox_Cate.SelectedValue.ToString()));
                    for (int i = 1; i <= 20; i++)
                    {
                        this.RefreshImage(i, model);
                    }
                }
            }
        }
        private void Btn_Batch_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shared by all twenty boxes through SetupImageBox; the sender tells which box was
        /// clicked.
        /// </summary>
        private void ImageBox_Click(object sender, EventArgs e)
        {
            // An empty list makes the click do nothing. When items are present, SelectedValue is
            // read below without a null check.
            if (this.CBox_Cate.Items.Count != 0)
            {
                PictureBox box = sender as PictureBox;
                // The Tag holds the slot number as text ("1" to "20"), set in SetupImageBox.
                // Convert.ToInt32 below depends on that.
                string tag = box.Tag.ToString();
                string vId = CBox_Cate.SelectedValue.ToString();


                // The dialog receives "categoryId_slot", so slot 7 of category 12 gives "12_7".
                Utils.OpenFileVideo(vOpenFile, CBox_Cate.SelectedValue.ToString() + "_" + tag);
                // The model is fetched again after the dialog so the box is refreshed against the
                // current category settings.
                article_class model = this.w.GetModelKid(int.Parse(CBox_Cate.SelectedValue.ToString()));
                // Only the clicked slot is reloaded; the other nineteen keep their current
                // addresses.
                this.RefreshImage(Convert.ToInt32(tag), model);
            }
        }

        /// <summary>
        /// Wired to the Btn_Batch click in InitializeComponent.
        /// </summary>
        private void Btn_Batch_Click_1(object sender, EventArgs e)
        {
            if (CBox_Cate.SelectedValue != null)
            {
                // The dialog opens only when both checks pass, so a null selection and an empty
                // list each keep it closed.
                if (CBox_Cate.Items.Count != 0)
                {
                    // The batch dialog gets the category id as a string and runs modally, so this
                    // form waits until it closes.
                    Sylavel.Cloud.Release.BatchForm f = new Sylavel.Cloud.Release.BatchForm();
                    f.vCateId = CBox_Cate.SelectedValue.ToString();
                    f.ShowDialog();
                }
            }
            else
            {
                // This message is shown only when no value is selected. An empty list with a
                // non-null value shows nothing.
                MessageBox.Show("请先选择一个栏目后才能点击批量设置封面！", "错误提示");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form's child controls through its control collection,
            // including every box and label.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every box shares ImageBox_Click, which identifies the slot by Tag. The tag must
        /// therefore match the box's number, or clicks update the wrong slot.
        /// </summary>
        private void SetupImageBox(ComponentResourceManager resources, PictureBox box, string name, Point location, int tabIndex, string tag)
        {
            box.BorderStyle = BorderStyle.FixedSingle;
            // Error and initial images come from the form's resource file under keys such as
            // "ImageBox07.ErrorImage", so the name passed in must match a resource entry.
            box.ErrorImage = (Image)resources.GetObject(name + ".ErrorImage");
            box.InitialImage = (Image)resources.GetObject(name + ".InitialImage");
            box.Location = location;
            box.Name = name;
            // Zoom mode inside a fixed 92×72 frame keeps each cover's aspect ratio.
            box.Size = new Size(92, 72);
            box.SizeMode = PictureBoxSizeMode.Zoom;
            box.TabIndex = tabIndex;
            box.TabStop = false;
            box.Tag = tag;
            // The handler is added each time this runs, so setting up one box twice would run
            // ImageBox_Click twice per click.
            box.Click += new EventHandler(ImageBox_Click);
        }

        private void SetupLabel(Label label, string name, Point location, int width, int tabIndex, string text)
        {
            // With AutoSize on, the size given below is only a starting value, and the label
            // resizes to fit its text.
            label.AutoSize = true;
            label.Location = location;
            label.Name = name;
            label.Size = new Size(width, 12);
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// Layout is suspended and BeginInit is called on each box before any property is set.
        /// ResumeLayout and EndInit at the end then apply the positions and image setup together.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VideoForm));
            this.groupBox2 = new GroupBox();
            this.label23 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label14 = new Label();
            this.ImageBox20 = new PictureBox();
            this.ImageBox19 = new PictureBox();
            this.ImageBox18 = new PictureBox();
            this.ImageBox17 = new PictureBox();
            this.label22 = new Label();
            this.ImageBox16 = new PictureBox();
            this.label21 = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.ImageBox15 = new PictureBox();
            this.ImageBox14 = new PictureBox();
            this.ImageBox13 = new PictureBox();
            this.ImageBox12 = new PictureBox();
            this.ImageBox11 = new PictureBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.ImageBox10 = new PictureBox();
            this.ImageBox09 = new PictureBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.ImageBox08 = new PictureBox();
            this.ImageBox07 = new PictureBox();
            this.ImageBox06 = new PictureBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.ImageBox05 = new PictureBox();
            this.ImageBox04 = new PictureBox();
            this.ImageBox03 = new PictureBox();
            this.ImageBox02 = new PictureBox();
            this.ImageBox01 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.CBox_Cate = new ComboBox();
            this.label62 = new Label();
            this.Btn_Batch = new Button();
            this.groupBox2.SuspendLayout();
            PictureBox[] boxes = new PictureBox[]
            {
                ImageBox20, ImageBox19, ImageBox18, ImageBox17, ImageBox16,
                ImageBox15, ImageBox14, ImageBox13, ImageBox12, ImageBox11,
                ImageBox10, ImageBox09, ImageBox08, ImageBox07, ImageBox06,
                ImageBox05, ImageBox04, ImageBox03, ImageBox02, ImageBox01
            };
            foreach (PictureBox box in boxes)
            {
                ((ISupportInitialize)box).BeginInit();
            }
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.ImageBox20);
            this.groupBox2.Controls.Add(this.ImageBox19);
            this.groupBox2.Controls.Add(this.ImageBox18);
            this.groupBox2.Controls.Add(this.ImageBox17);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.ImageBox16);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.ImageBox15);
            this.groupBox2.Controls.Add(this.ImageBox14);
            this.groupBox2.Controls.Add(this.ImageBox13);
            this.groupBox2.Controls.Add(this.ImageBox12);
            this.groupBox2.Controls.Add(this.ImageBox11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.ImageBox10);
            this.groupBox2.Controls.Add(this.ImageBox09);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.ImageBox08);
            this.groupBox2.Controls.Add(this.ImageBox07);
            this.groupBox2.Controls.Add(this.ImageBox06);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ImageBox05);
            this.groupBox2.Controls.Add(this.ImageBox04);
            this.groupBox2.Controls.Add(this.ImageBox03);
            this.groupBox2.Controls.Add(this.ImageBox02);
            this.groupBox2.Controls.Add(this.ImageBox01);
            this.groupBox2.Location = new Point(3, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(507, 346);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "视频封面";
            // 
            // row 4
            // 
            SetupLabel(this.label23, "label23", new Point(101, 254), 17, 70, "17");
            SetupLabel(this.label18, "label18", new Point(199, 254), 17, 69, "18");
            SetupLabel(this.label17, "label17", new Point(297, 253), 17, 68, "19");
            SetupLabel(this.label14, "label14", new Point(394, 254), 17, 67, "20");
            SetupImageBox(resources, this.ImageBox20, "ImageBox20", new Point(394, 254), 63, "20");
            SetupImageBox(resources, this.ImageBox19, "ImageBox19", new Point(294, 253), 64, "19");
            SetupImageBox(resources, this.ImageBox18, "ImageBox18", new Point(196, 254), 65, "18");
            SetupImageBox(resources, this.ImageBox17, "ImageBox17", new Point(98, 254), 66, "17");
            SetupLabel(this.label22, "label22", new Point(6, 254), 17, 62, "16");
            SetupImageBox(resources, this.ImageBox16, "ImageBox16", new Point(0, 254), 61, "16");
            // 
            // row 3
            // 
            SetupLabel(this.label21, "label21", new Point(3, 176), 17, 60, "11");
            SetupLabel(this.label20, "label20", new Point(101, 176), 17, 59, "12");
            SetupLabel(this.label19, "label19", new Point(201, 176), 17, 58, "13");
            SetupLabel(this.label16, "label16", new Point(299, 176), 17, 57, "14");
            SetupLabel(this.label15, "label15", new Point(392, 176), 17, 56, "15");
            SetupImageBox(resources, this.ImageBox15, "ImageBox15", new Point(394, 176), 51, "15");
            SetupImageBox(resources, this.ImageBox14, "ImageBox14", new Point(296, 176), 52, "14");
            SetupImageBox(resources, this.ImageBox13, "ImageBox13", new Point(198, 176), 53, "13");
            SetupImageBox(resources, this.ImageBox12, "ImageBox12", new Point(98, 176), 54, "12");
            SetupImageBox(resources, this.ImageBox11, "ImageBox11", new Point(0, 176), 55, "11");
            this.ImageBox11.ImageLocation = "";
            // 
            // row 2
            // 
            SetupLabel(this.label10, "label10", new Point(394, 97), 17, 50, "10");
            SetupLabel(this.label9, "label9", new Point(295, 98), 11, 49, "9");
            SetupImageBox(resources, this.ImageBox10, "ImageBox10", new Point(394, 97), 47, "10");
            SetupImageBox(resources, this.ImageBox09, "ImageBox09", new Point(294, 98), 48, "9");
            SetupLabel(this.label8, "label8", new Point(199, 98), 11, 46, "8");
            SetupLabel(this.label7, "label7", new Point(96, 98), 11, 45, "7");
            SetupLabel(this.label6, "label6", new Point(-2, 98), 11, 44, "6");
            SetupImageBox(resources, this.ImageBox08, "ImageBox08", new Point(196, 98), 41, "8");
            SetupImageBox(resources, this.ImageBox07, "ImageBox07", new Point(98, 98), 42, "7");
            SetupImageBox(resources, this.ImageBox06, "ImageBox06", new Point(0, 98), 43, "6");
            // 
            // row 1
            // 
            SetupLabel(this.label5, "label5", new Point(396, 20), 11, 40, "5");
            SetupLabel(this.label4, "label4", new Point(301, 20), 11, 39, "4");
            SetupLabel(this.label3, "label3", new Point(202, 20), 11, 38, "3");
            SetupLabel(this.label2, "label2", new Point(103, 20), 11, 37, "2");
            SetupLabel(this.label1, "label1", new Point(6, 20), 11, 36, "1");
            SetupImageBox(resources, this.ImageBox05, "ImageBox05", new Point(396, 20), 31, "5");
            SetupImageBox(resources, this.ImageBox04, "ImageBox04", new Point(298, 20), 32, "4");
            SetupImageBox(resources, this.ImageBox03, "ImageBox03", new Point(199, 20), 33, "3");
            SetupImageBox(resources, this.ImageBox02, "ImageBox02", new Point(100, 20), 34, "2");
            SetupImageBox(resources, this.ImageBox01, "ImageBox01", new Point(3, 20), 35, "1");
            this.ImageBox01.ImageLocation = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CBox_Cate);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Location = new Point(3, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(407, 47);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "栏目";
            // 
            // CBox_Cate
            // 
            this.CBox_Cate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CBox_Cate.Font = new Font("微软雅黑", 9F);
            this.CBox_Cate.FormattingEnabled = true;
            this.CBox_Cate.Location = new Point(59, 12);
            this.CBox_Cate.Name = "CBox_Cate";
            this.CBox_Cate.Size = new Size(284, 25);
            this.CBox_Cate.TabIndex = 5;
            this.CBox_Cate.SelectedIndexChanged += new EventHandler(this.CBox_Cate_SelectedIndexChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new Point(18, 18);
            this.label62.Name = "label62";
            this.label62.Size = new Size(35, 12);
            this.label62.TabIndex = 4;
            this.label62.Text = "栏目：";
            // 
            // Btn_Batch
            // 
            this.Btn_Batch.Location = new Point(424, 31);
            this.Btn_Batch.Name = "Btn_Batch";
            this.Btn_Batch.Size = new Size(65, 25);
            this.Btn_Batch.TabIndex = 6;
            this.Btn_Batch.Text = "批量设置";
            this.Btn_Batch.UseVisualStyleBackColor = false;
            this.Btn_Batch.Click += new EventHandler(this.Btn_Batch_Click_1);
            // 
            // VideoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(517, 417);
            this.Controls.Add(this.Btn_Batch);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "VideoForm";
            this.Text = "视频封面";
            this.Load += new EventHandler(this.VideoForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            foreach (PictureBox box in boxes)
            {
                ((ISupportInitialize)box).EndInit();
            }
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
