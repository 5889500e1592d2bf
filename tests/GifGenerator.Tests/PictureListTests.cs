/*
 * Tests how Form1 fills and edits its picture list. Drops go through the DragDrop handler, and the
 * Delete and Clear buttons are called by name. The checks cover the ListView numbers and the
 * parallel lists of paths, source bitmaps and thumbnails, which must stay in step.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GifGenerator.Tests
{
    public class PictureListTests
    {
        /// <summary>
        /// Item texts are 1-based positions, so they show the numbering after each change.
        /// </summary>
        private static string[] Numbers(Form1 form)
        {
            return form.Get<ListView>("listViewPictures").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void DropAddsFolderPicturesAndSubfoldersOnlyWhenTicked()
        {
            string folder = Harness.NewFolder();
            string wide = Harness.Picture(folder, "wide.JPG", 400, 300);
            string tall = Harness.Picture(folder, "tall.png", 300, 600);
            // A text file in the folder must not be taken as a picture.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");
            string inner = Harness.Picture(Path.Combine(folder, "sub"), "inner.bmp", 10, 10);
            Form1 form = Harness.Open();

            // With subfolders unticked, only the two top-level pictures are added.
            form.Drop(folder);
            List<string> paths = form.Get<List<string>>("gListPictures");
            List<Bitmap> thumbnails = form.Get<List<Bitmap>>("gListThumbnailPic");
            Assert.Equal(new[] { "1", "2" }, Numbers(form));
            // Thumbnails fit a 100x100 box and keep their aspect ratio. 400x300 scales by 1/4 to
            // 100x75, and 300x600 scales by 1/6 to 50x100.
            Assert.Equal(new Size(100, 75), thumbnails[paths.IndexOf(wide)].Size);
            Assert.Equal(new Size(50, 100), thumbnails[paths.IndexOf(tall)].Size);

            form.Get<CheckBox>("checkBoxIncludeChild").Checked = true;
            // A second drop of the same folder appends rather than replaces. Adding wide, tall and
            // inner again brings the count from 2 to 5.
            form.Drop(folder);
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Numbers(form));
            Assert.Contains(inner, paths);
            form.Close();
        }

        [Fact]
        public void DropStopsAtAPictureThatDoesNotLoad()
        {
            string folder = Harness.NewFolder();
            string broken = Path.Combine(folder, "broken.png");
            string first = Harness.Picture(folder, "first.png", 20, 20);
            File.WriteAllText(broken, "not a picture");
            Form1 form = Harness.Open();

            using (Dialogs dialogs = new Dialogs())
            {
                // The broken file stops the drop at its own position. first.png is added, one
                // error dialog shows, and last.png does not appear.
                form.Drop(first, broken, Harness.Picture(folder, "last.png", 20, 20));
                Assert.Single(dialogs.Seen);
            }
            Assert.Equal(new[] { "1" }, Numbers(form));
            // Only one source bitmap was loaded, matching the single list item.
            Assert.Single(form.Get<List<Bitmap>>("gListSourcePic"));

            // The broken picture is gone from the list, so the next drop shows all the others.
            using (Dialogs dialogs = new Dialogs())
            {
                form.Drop(Harness.Picture(folder, "next.png", 20, 20));
                Assert.Empty(dialogs.Seen);
            }
            // Three numbers: first.png, the last.png the stopped drop had not shown, and next.png.
            Assert.Equal(new[] { "1", "2", "3" }, Numbers(form));
            Assert.DoesNotContain(broken, form.Get<List<string>>("gListPictures"));
            form.Close();
        }

        [Fact]
        public void SliderSetsTheIntervalLabel()
        {
            Form1 form = Harness.Open();
            form.Get<TrackBar>("trackBarTime").Value = 500;
            // Setting Value does not raise Scroll, so the handler is called directly to update the
            // label.
            form.Call("trackBarTime_Scroll");
            Assert.Equal("图片切换间隔时间:500ms", form.Get<Label>("lblTime").Text);
            form.Close();
        }

        [Fact]
        public void DeleteRemovesTheSelectedPictureAndRenumbers()
        {
            string folder = Harness.NewFolder();
            string[] files = { Harness.Picture(folder, "1.png", 10, 10), Harness.Picture(folder, "2.png", 20, 20), Harness.Picture(folder, "3.png", 30, 30) };
            Form1 form = Harness.Open();
            form.Drop(files);

            // With nothing selected, Delete removes nothing.
            form.Call("btnDeleteSelectedPic_Click");
            Assert.Equal(3, Numbers(form).Length);

            // Deleting the middle of three pictures must drop it from every list. The remaining
            // items are renumbered 1 and 2, and the widths 10 and 30 show the right bitmap went.
            form.Get<ListView>("listViewPictures").Items[1].Selected = true;
            form.Call("btnDeleteSelectedPic_Click");
            Assert.Equal(new[] { "1", "2" }, Numbers(form));
            Assert.Equal(new[] { files[0], files[2] }, form.Get<List<string>>("gListPictures"));
            Assert.Equal(new[] { 10, 30 }, form.Get<List<Bitmap>>("gListSourcePic").Select(b => b.Width));
            Assert.Equal(2, form.Get<ImageList>("imageList1").Images.Count);
            form.Close();
        }

        [Fact]
        public void ClearEmptiesListsAndPreview()
        {
            string folder = Harness.NewFolder();
            Form1 form = Harness.Open();
            form.Drop(Harness.Picture(folder, "1.png", 10, 10), Harness.Picture(folder, "2.png", 20, 20));
            // A preview image is set so the test can see that Clear removes it.
            form.Get<PictureBox>("PictureBoxGif").Image = new Bitmap(10, 10);

            form.Call("btnClearAllPic_Click");
            Assert.Empty(Numbers(form));
            Assert.Empty(form.Get<List<string>>("gListPictures"));
            Assert.Empty(form.Get<List<Bitmap>>("gListSourcePic"));
            Assert.Empty(form.Get<List<Bitmap>>("gListThumbnailPic"));
            Assert.Equal(0, form.Get<ImageList>("imageList1").Images.Count);
            Assert.Null(form.Get<PictureBox>("PictureBoxGif").Image);
            form.Close();
        }
    }
}
