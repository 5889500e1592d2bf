/*
 * Drives Form1's GIF generation end to end through reflection. Harness reaches the private
 * handlers and controls, and Dialogs closes each modal message box so the handlers do not block.
 * One test checks that a failed write and a later good write both end with the button restored.
 * The others cover an empty list and saving the preview through the file dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GifGenerator.Tests
{
    public class GifTests
    {
        [Fact]
        public void GeneratesIntoProgramFolderAndPreviews()
        {
            // Leftover GIFs from earlier runs would break the Assert.Single on the generated file
            // further down.
            foreach (string old in Directory.GetFiles(Application.StartupPath, "prirevik*.gif"))
                File.Delete(old);
            string folder = Harness.NewFolder();
            Form1 form = Harness.Open();
            // The two pictures differ in size, so the output shows which one sets the GIF's size.
            form.Drop(Harness.Picture(folder, "1.png", 40, 30), Harness.Picture(folder, "2.png", 20, 50));
            form.Get<TrackBar>("trackBarTime").Value = 500;
            Button button = form.Get<Button>("btnGifGenerator");

            // Folders standing where the GIF goes make the writing fail: a message, and the button back.
            string[] taken = Enumerable.Range(0, 10).Select(s => Path.Combine(Application.StartupPath, "prirevik" + DateTime.Now.AddSeconds(s).ToString("HHmmss") + ".gif")).ToArray();
            foreach (string path in taken)
                Directory.CreateDirectory(path);
            using (Dialogs dialogs = new Dialogs())
            {
                form.Call("btnGifGenerator_Click");
                // The failed write shows exactly one modal dialog, its error message.
                Assert.Single(dialogs.Seen);
            }
            foreach (string path in taken)
                Directory.Delete(path);
            // Even after the failure, the button must be enabled again with its start text.
            Assert.True(button.Enabled);
            Assert.Equal("开始生成", button.Text);

            using (Dialogs dialogs = new Dialogs())
            {
                // The folders are gone now, so this click writes the GIF, again behind one dialog.
                form.Call("btnGifGenerator_Click");
                Assert.Single(dialogs.Seen);
            }

            string gif = Assert.Single(Directory.GetFiles(Application.StartupPath, "prirevik*.gif"));
            Assert.Matches(@"^prirevik\d{6}\.gif$", Path.GetFileName(gif));
            using (Image image = Image.FromFile(gif))
            {
                // 0x5100 is the GDI+ frame-delay tag, in hundredths of a second, so the 500 ms
                // slider gives 50. 0x5101 is the loop count, where 0 loops forever.
                Assert.Equal(2, image.GetFrameCount(FrameDimension.Time));
                Assert.Equal(50, BitConverter.ToInt32(image.GetPropertyItem(0x5100).Value, 0));
                Assert.Equal(0, BitConverter.ToInt16(image.GetPropertyItem(0x5101).Value, 0));
                // The first picture, 40x30, sets the size; the 20x50 frame is drawn at that size.
                Assert.Equal(new Size(40, 30), image.Size);
            }
            // The preview box now holds the generated animation with both frames.
            Assert.Equal(2, form.Get<PictureBox>("PictureBoxGif").Image.GetFrameCount(FrameDimension.Time));
            Assert.True(button.Enabled);
            Assert.Equal("开始生成", button.Text);
            form.Close();
        }

        [Fact]
        public void GenerateWithNoPicturesDoesNothing()
        {
            // With no pictures dropped, the click must open no dialog and leave the preview empty.
            Form1 form = Harness.Open();
            using (Dialogs dialogs = new Dialogs())
            {
                form.Call("btnGifGenerator_Click");
                Assert.Empty(dialogs.Seen);
            }
            Assert.Null(form.Get<PictureBox>("PictureBoxGif").Image);
            form.Close();
        }

        [Fact]
        public void ClickOnPreviewSavesItWhereTheDialogSays()
        {
            Form1 form = Harness.Open();
            using (Dialogs dialogs = new Dialogs())
            {
                // With no preview image, the click opens no save dialog at all.
                form.Call("PictureBoxGif_Click");
                Assert.Empty(dialogs.Seen);
            }

            string target = Path.Combine(Harness.NewFolder(), "copy.gif");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // Any bitmap in the preview gives the click something to save.
            form.Get<PictureBox>("PictureBoxGif").Image = new Bitmap(30, 20);
            using (new Dialogs(dialog =>
            {
                // The file dialog is answered as a Form. Its editable combo box takes the target
                // path, and its Save button confirms it.
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }))
            {
                form.Call("PictureBoxGif_Click");
            }

            using (Image saved = Image.FromFile(target))
            {
                // The source was a plain bitmap, yet the saved file must be in GIF format.
                Assert.Equal(ImageFormat.Gif, saved.RawFormat);
            }
            form.Close();
        }
    }
}
