/*
 * Starts the real program through its entry point. A timer then inspects the main window from
 * inside that message loop.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GifGenerator.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithWelcomeAndIconAndOpensAboutFromHelp()
        {
            Form1 main = null;
            string welcome = null;
            Color iconPixel = Color.Empty;
            About about = null;
            Form aboutOwner = null;
            // The tick stops itself, so it runs once, after Application.Run has shown Form1.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                main = Application.OpenForms.OfType<Form1>().Single();
                welcome = main.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text;
                iconPixel = main.Icon.ToBitmap().GetPixel(8, 8);
                // After the Help item's click returns, an About window must be open with Form1 as
                // its owner.
                main.Get<ToolStripMenuItem>("帮助HToolStripMenuItem").PerformClick();
                about = Application.OpenForms.OfType<About>().SingleOrDefault();
                aboutOwner = about?.Owner;
                // Closing the main window ends Application.Run, so the Invoke below returns.
                main.Close();
            };
            timer.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();

            Assert.Equal("欢迎使用晨星GIF动态图片生成器！", welcome);
            // The window's icon must match the icon stored in Form1's resources.
            Icon icon = (Icon)new ComponentResourceManager(typeof(Form1)).GetObject("$this.Icon");
            Assert.Equal(icon.ToBitmap().GetPixel(8, 8), iconPixel);
            Assert.NotNull(about);
            Assert.Same(main, aboutOwner);
        }
    }
}
