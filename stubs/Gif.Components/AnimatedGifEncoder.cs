// Stand-in for the outside GIF-encoder library Gif.Components, which no registry here serves. It has
// only the members that Form1 calls and hands the encoding on to SixLabors.ImageSharp.
using System.Drawing.Imaging;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Gif.Components
{
    public class AnimatedGifEncoder
    {
        private string file;
        private int delay; // hundredths of a second, as a GIF stores it
        private ushort repeat; // 0 loops forever
        private Image<Rgba32> gif;

        /// <summary>Names the file that Finish writes.</summary>
        public void Start(string file)
        {
            this.file = file;
        }

        /// <summary>Sets the delay of the frames added after it, in milliseconds.</summary>
        public void SetDelay(int ms)
        {
            delay = ms / 10;
        }

        public void SetRepeat(int count)
        {
            repeat = (ushort)count;
        }

        /// <summary>Adds the next frame; one of another size than the first is drawn at the first one's size.</summary>
        public void AddFrame(System.Drawing.Image image)
        {
            Image<Rgba32> frame;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                frame = Image.Load<Rgba32>(stream);
            }

            if (gif == null)
            {
                gif = frame;
            }
            else
            {
                frame.Mutate(x => x.Resize(gif.Width, gif.Height));
                gif.Frames.AddFrame(frame.Frames.RootFrame);
                frame.Dispose();
            }
            gif.Frames[gif.Frames.Count - 1].Metadata.GetGifMetadata().FrameDelay = delay;
        }

        /// <summary>Writes the animated GIF.</summary>
        public void Finish()
        {
            gif.Metadata.GetGifMetadata().RepeatCount = repeat;
            gif.SaveAsGif(file);
            gif.Dispose();
            gif = null;
        }
    }
}
