using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms objects are used from one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OOPs.Tests {
    /// <summary>
    /// Drives Form1 as the program does, by raising its own private handlers, and reads its
    /// private lists and timers.
    /// </summary>
    static class Game {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>A shown Form1, so its controls report their own Visible state.</summary>
        public static Form1 Open() {
            Form1 f = new Form1();
            f.Show();
            return f;
        }

        public static T Get<T>(this Form1 f, string field) {
            return (T)typeof(Form1).GetField(field, Any).GetValue(f);
        }

        public static void Tick(this Form1 f, string handler, int times = 1, EventArgs e = null) {
            MethodInfo m = typeof(Form1).GetMethod(handler, Any);
            for (int i = 0; i < times; i++)
                m.Invoke(f, new object[] { f, e ?? EventArgs.Empty });
        }

        public static void Press(this Form1 f, Keys key) {
            f.Tick("Form1_KeyDown", 1, new KeyEventArgs(key));
        }

        public static void Release(this Form1 f, Keys key) {
            f.Tick("Form1_KeyUp", 1, new KeyEventArgs(key));
        }

        public static bool On(this Form1 f, string timer) {
            return f.Get<Timer>(timer).Enabled;
        }

        /// <summary>True when the score box shows the Numbers image of this digit.</summary>
        public static bool ShowsDigit(this Form1 f, PictureBox box, int digit) {
            Bitmap shown = (Bitmap)box.Image, expected = (Bitmap)f.Numbers.Images[digit];
            for (int x = 0; x < expected.Width; x++)
                for (int y = 0; y < expected.Height; y++)
                    if (shown.GetPixel(x, y) != expected.GetPixel(x, y))
                        return false;
            return true;
        }
    }
}
