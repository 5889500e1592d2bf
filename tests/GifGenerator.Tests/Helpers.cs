using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms made on several threads at once crashed libgdiplus under Mono: one test at a time.
[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace GifGenerator.Tests
{
    /// <summary>Reaches Form1's own handlers and controls, as its designer wires them.</summary>
    internal static class Harness
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Private).GetValue(form);
        }

        public static void Call(this Form1 form, string handler, EventArgs e = null)
        {
            typeof(Form1).GetMethod(handler, Private).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        public static void Drop(this Form1 form, params string[] paths)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, paths);
            form.Call("listViewPictures_DragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        public static string Picture(string folder, string name, int width, int height)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                bitmap.Save(path);
            }
            return path;
        }

        public static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }
    }

    /// <summary>Answers each modal dialog that the handlers block in, from a Windows Forms timer.</summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly Dictionary<Form, int> ticks = new Dictionary<Form, int>();

        public Dialogs(Action<Form> answer = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Answered on its third tick: Mono's file dialog deadlocked when it was closed
                    // while it still made thumbnails of the pictures in its folder.
                    ticks[form] = ticks.TryGetValue(form, out int seen) ? seen + 1 : 1;
                    if (ticks[form] == 3)
                        (answer ?? (f => f.Close()))(form);
                }
            };
            timer.Start();
        }

        public ICollection<Form> Seen
        {
            get { return ticks.Keys; }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
