/*
 * Collects picture files dropped onto the list, keeps a full-size copy and a thumbnail of each
 * one, and writes the full-size copies as frames of a looping animated GIF, using the slider's
 * delay. A drop sends each path through AddPicFilesToListView, which only appends to
 * gListPictures. DisplayImagesInListView then rebuilds both bitmap lists, imageList1 and the list
 * items from those paths, so entries line up by index. The delete and clear handlers shrink the
 * same lists, and the generate button reads the full-size list. Clicking the preview saves the
 * shown GIF, and closing the form swaps in a pending update.exe.new and starts update.exe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using Gif.Components;

namespace GifGenerator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Paths of accepted pictures in drop order. After each rebuild, index i here matches
        /// bitmap i and list item i.
        /// </summary>
        private List<string> gListPictures = new List<string>();
        /// <summary>
        /// Full-size copies that become the GIF frames, in this order.
        /// </summary>
        private List<Bitmap> gListSourcePic = new List<Bitmap>();
        /// <summary>
        /// Thumbnails whose longer side is 100 pixels; they are the source for imageList1.
        /// </summary>
        private List<Bitmap> gListThumbnailPic = new List<Bitmap>();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "欢迎使用晨星GIF动态图片生成器！";
        }

        /// <summary>
        /// Offers a drop effect only for file drops. Any other data keeps the default effect, so it
        /// cannot be dropped.
        /// </summary>
        private void listViewPictures_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All; 
        }

        private void listViewPictures_DragDrop(object sender, DragEventArgs e)
        {
            // A dropped path may be a file or a folder. All paths are gathered first, then one
            // rebuild runs.
            foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                this.AddPicFilesToListView(file); 
            }

            this.DisplayImagesInListView();
        }

        /// <summary>
        /// Calls itself on folder contents: it always takes a folder's files, and takes its
        /// subfolders only if the checkbox is ticked when the drop happens. A path that is neither
        /// an existing folder nor an existing file is skipped. Nothing checks for repeats, so a
        /// file dropped twice is listed twice.
        /// </summary>
        private void AddPicFilesToListView(string sParaFile)
        {
            bool bIncludeChild = this.checkBoxIncludeChild.Checked;

            string sSuffix = "";

            if (Directory.Exists(sParaFile))
            {
                foreach (string fileSon in Directory.GetFiles(sParaFile))
                {
                    this.AddPicFilesToListView(fileSon); 
                }

                if (bIncludeChild)
                {
                    foreach (string dirSon in Directory.GetDirectories(sParaFile))
                    {
                        this.AddPicFilesToListView(dirSon); 
                    }
                }
            }
            else if (File.Exists(sParaFile))
            {
                // The extension is lowercased, so "PHOTO.JPG" passes the check just like
                // "photo.jpg".
                sSuffix = Path.GetExtension(sParaFile).ToLower();
                if (sSuffix == ".jpg" || sSuffix == ".jpeg" || sSuffix == ".pcx" || sSuffix == ".ico" || sSuffix == ".png"
                    || sSuffix == ".gif" || sSuffix == ".bmp" || sSuffix == ".tif"
                    || sSuffix == ".dxf" || sSuffix == ".cgm" || sSuffix == ".cdr" || sSuffix == ".eps" || sSuffix == ".emf" || sSuffix == ".wmf")
                {
                    this.gListPictures.Add(sParaFile); 
                }
            }
        }

        /// <summary>
        /// Everything is rebuilt from gListPictures alone, so every listed file is loaded from disk
        /// again on each drop.
        /// </summary>
        private void DisplayImagesInListView()
        {
            Bitmap bSourcePic = null; 
            Bitmap bThumbnailPic = null;

            this.gListSourcePic.Clear(); 
            this.gListThumbnailPic.Clear(); 
            this.listViewPictures.Clear(); 
            this.imageList1.Images.Clear(); 

            foreach(string filePath in this.gListPictures)
            {
                try
                {
                    bSourcePic = (Bitmap)Image.FromFile(filePath);
                    this.gListSourcePic.Add(new Bitmap(bSourcePic));
                    // The longer side is scaled to 100 and the other side keeps the ratio, using
                    // integer division. For example, 800x600 gives 100x(100*600/800) = 100x75, and
                    // 600x800 gives 75x100. A 1000x5 image gives a height of 0, so new Bitmap
                    // throws and the catch handles it.
                    if (bSourcePic.Width >= bSourcePic.Height)
                    {
                        bThumbnailPic = new Bitmap(bSourcePic, new Size(100, 100 * bSourcePic.Height / bSourcePic.Width)); 
                    }
                    else
                    {
                        bThumbnailPic = new Bitmap(bSourcePic, new Size(100 * bSourcePic.Width / bSourcePic.Height, 100));
                    }

                    this.gListThumbnailPic.Add(new Bitmap(bThumbnailPic)); 
                    // Only the copies are kept; disposing the loaded picture frees its file.
                    bSourcePic.Dispose();
                    bThumbnailPic.Dispose();
                }
                catch (Exception ex)
                {
                    // The first file that cannot load shows its message, leaves the path list and
                    // ends the loop; the paths after it get no bitmap or thumbnail until the next
                    // rebuild.
                    MessageBox.Show(ex.Message);
                    this.gListPictures.Remove(filePath);
                    break; 
                }
            }//foreach End,搞定了图片列表

            // Counts only the thumbnails that loaded. With zero, the method returns and leaves the
            // cleared list and image list empty.
            int startCount = this.gListThumbnailPic.Count;
            if (startCount <= 0)
                return; 

            // These settings replace the 16x16, 8-bit values from the designer. Each thumbnail is
            // shown in a 100x100 cell.
            imageList1.ColorDepth = ColorDepth.Depth24Bit; 
            imageList1.ImageSize = new Size(100, 100); 
            for (int i = 0; i < startCount; ++i)
            {
                imageList1.Images.Add(this.gListThumbnailPic.ElementAt(i));
            }

            listViewPictures.LargeImageList = imageList1; 
            listViewPictures.BeginUpdate();

            for (int i = 0; i < startCount; i++)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = i;
                // Labels start at 1 and follow the frame order used for the GIF.
                item.Text = (i + 1).ToString();
                listViewPictures.Items.Add(item);
            }
            listViewPictures.EndUpdate();

            // The old preview came from the previous set of pictures, so it is disposed before
            // being cleared.
            this.PictureBoxGif.Image?.Dispose();
            this.PictureBoxGif.Image = null; 
        }//DisplayImagesInListView() End

        private void trackBarTime_Scroll(object sender, EventArgs e)
        {
            // The slider runs from 100 to 10000, and the same value becomes the per-frame delay in
            // milliseconds.
            lblTime.Text = "图片切换间隔时间:" + trackBarTime.Value.ToString() + "ms";
        }

        private void btnGifGenerator_Click(object sender, EventArgs e)
        {
            int startCount = this.gListSourcePic.Count;
            // With no loaded frames there is nothing to encode, and the button stays as it is.
            if (startCount <= 0)
                return; 

            this.PictureBoxGif.Image?.Dispose();
            this.PictureBoxGif.Image = null;
            btnGifGenerator.Enabled = false;
            btnGifGenerator.Text = "正在生成GIF ……"; 
            // Lets the disabled button and its new text repaint before encoding blocks the UI
            // thread.
            Application.DoEvents();

            // The file goes next to the executable and is named with the hour, minute and second;
            // 14:05:09 gives a name ending in 140509.gif. Two runs within the same second use the
            // same path.
            string newPicFile = Path.Combine(Application.StartupPath, "prirevik" + DateTime.Now.ToString("HHmmss") + ".gif");
            try
            {
                AnimatedGifEncoder gifEncoder = new AnimatedGifEncoder();
                gifEncoder.Start(newPicFile); //开始写入图片到GIF文件
                // One delay value is applied to every frame.
                gifEncoder.SetDelay(trackBarTime.Value); //跳转时间设置
                gifEncoder.SetRepeat(0); //循环次数，0为不休止            

                // Frames are added in list order, so the list order is the animation order.
                for (int i = 0; i < startCount; ++i)
                {
                    gifEncoder.AddFrame(this.gListSourcePic.ElementAt(i));
                }

                gifEncoder.Finish(); //结束图片写入GIF文件操作

                // The preview reads the file that was just written. The box then takes the first
                // frame's pixel size, and StretchImage fits the GIF to it.
                this.PictureBoxGif.Image = Image.FromFile(newPicFile);
                this.PictureBoxGif.Width = this.gListSourcePic.ElementAt(0).Width;
                this.PictureBoxGif.Height = this.gListSourcePic.ElementAt(0).Height;
                MessageBox.Show("GIF文件生成完成！ 文件存放在该软件文件夹里面。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // A GIF that cannot be written shows its message; the button comes back either way.
                MessageBox.Show(ex.Message);
            }

            btnGifGenerator.Text = "开始生成";
            btnGifGenerator.Enabled = true;
        }

        private void 帮助HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About formAbout = new About();
            formAbout.Owner = this; 
            formAbout.Show(); 
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected. The item's ImageIndex is its
        /// position in the path, source and image lists, and those entries are removed at that
        /// position.
        /// </summary>
        private void btnDeleteSelectedPic_Click(object sender, EventArgs e)
        {
            if (this.listViewPictures.SelectedItems.Count <= 0)
                return;

            foreach(ListViewItem item in this.listViewPictures.SelectedItems)
            {
                this.gListPictures.RemoveAt(item.ImageIndex);
                this.gListSourcePic.RemoveAt(item.ImageIndex);
                this.imageList1.Images.RemoveAt(item.ImageIndex);
                this.listViewPictures.Items.Remove(item);
            }

            // If no items are left, the method returns before renumbering.
            int startCount = this.listViewPictures.Items.Count;
            if (startCount == 0)
                return;

            // The remaining items are recreated so their indexes and labels again run from 0 and 1
            // in order, matching the shortened lists.
            this.listViewPictures.Clear();
            this.listViewPictures.LargeImageList = this.imageList1;
            this.listViewPictures.BeginUpdate();

            for (int i = 0; i < startCount; i++)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = i;
                item.Text = (i + 1).ToString();
                this.listViewPictures.Items.Add(item);
            }
            this.listViewPictures.EndUpdate();

            this.PictureBoxGif.Image?.Dispose();
            this.PictureBoxGif.Image = null; 
        }

        private void d删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An empty list view returns at once. Otherwise the paths, both bitmap lists, the image
        /// list and the preview are all cleared together.
        /// </summary>
        private void btnClearAllPic_Click(object sender, EventArgs e)
        {
            int startCount = this.listViewPictures.Items.Count;
            if (startCount == 0)
                return;

            for (int i = 0; i < startCount; i++)
            {
                this.listViewPictures.Items.Remove(this.listViewPictures.Items[0]);
            }

            this.gListPictures.Clear();
            this.gListSourcePic.Clear();
            this.gListThumbnailPic.Clear();
            this.listViewPictures.Clear();
            this.imageList1.Images.Clear();
            this.PictureBoxGif.Image?.Dispose();
            this.PictureBoxGif.Image = null; 
        }

        private void c清空ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing when there is no preview. Otherwise the shown GIF is saved in GIF format to
        /// the path the user picks.
        /// </summary>
        private void PictureBoxGif_Click(object sender, EventArgs e)
        {
            if (this.PictureBoxGif.Image == null)
                return; 

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "GIF图片保存";
            sfd.Filter = "GIF(*.gif)|*.gif";

            if (sfd.ShowDialog() == DialogResult.OK)//展示该对话框，并且等待直到点击“OK”按钮 
            {
                string fileName = sfd.FileName;//获取用户选择的指定对话框中选中的文件名

                if (fileName == "" || fileName == null)
                    return;

                try
                {
                    this.PictureBoxGif.Image.Save(fileName, ImageFormat.Gif);
                }
                catch (Exception)
                {
                    // Any failure while saving ends here with the same message.
                    MessageBox.Show("保存图片失败！请检查是否有同名文件存在！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Runs the update step every time the form closes, whatever the close reason.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            StartUpdate();
        }

        /// <summary>
        /// Looks for update.exe next to the executable and starts it minimized, with a fixed
        /// argument string and the program folder as working directory.
        /// </summary>
        protected void StartUpdate()
        {
            //现在取出运行路径
            string sRunPath = Application.StartupPath;
            string fileName = Path.Combine(sRunPath, "update.exe");   //文件名

            // Runs before the existence check, so a pending update.exe.new can provide update.exe
            // even when none was there before.
            RenameNewFile("update.exe");
            //启动独立进程 update
            
            if (!File.Exists(fileName)) //因为update.exe运行时会被替换，所以它的检查要放在RenameNewFile之后。
            {
                return;
            }

            ProcessStartInfo p = new ProcessStartInfo();
            p.FileName = fileName;
            p.Arguments = "电脑自动关机软件:AutoShutdown";
            p.WindowStyle = ProcessWindowStyle.Minimized;

            p.WorkingDirectory = sRunPath;

            try
            {
                // If the process cannot start, the Win32Exception is swallowed so closing goes on.
                Process.Start(p);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        //更名，使新的文件 sFileName+.new 替代原文件 sFileName
        protected void RenameNewFile(string sFileName)
        {
            //首先检查是否有新文件
            string sFileNew = sFileName + ".new";

            string sRunPath = Application.StartupPath;
            string fileMain = Path.Combine(sRunPath, sFileName);
            string fileNew = Path.Combine(sRunPath, sFileNew);

            // Nothing changes when no pending new file exists.
            if (!File.Exists(fileNew)) //如果没有新文件，那么直接退出
            {
                return;
            }

            bool bOriginFile = File.Exists(fileMain);  //检测是否有原文件。

            // With no old file, the new file is just renamed into place.
            if (!bOriginFile)
            {
                FileInfo fi = new FileInfo(fileNew);      //文件属性
                //更名
                fi.MoveTo(fileMain);

                return;
            }

            // FileInfo.MoveTo fails when the destination already exists, so the old file is
            // deleted first.
            File.Delete(fileMain);

            FileInfo fi2 = new FileInfo(fileNew);      //文件属性
            fi2.MoveTo(fileMain);
        }
    }
}
