/*
 * Drives Form1 through reflection: private int fields are read by name, the private OnTick handler
 * is called directly, and key presses go through Control.OnKeyDown. No timer or message loop is
 * needed. xUnit builds a new instance per test, so each test starts from a fresh form.
 */
namespace WindowsFormsApplication1
{
    public class Form1Tests
    {
        private const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        private readonly Form1 form = new Form1();

        /// <summary>
        /// Throws if the name stops matching a Form1 field, because GetField then returns null.
        /// </summary>
        private int Field(string name)
        {
            return (int)typeof(Form1).GetField(name, Private).GetValue(this.form);
        }

        private void Tick()
        {
            // Passes the form as sender with empty args, matching the EventHandler shape.
            typeof(Form1).GetMethod("OnTick", Private).Invoke(this.form, new object[] { this.form, System.EventArgs.Empty });
        }

        private void Press(System.Windows.Forms.Keys key)
        {
            // Looked up on Control, where OnKeyDown is declared; virtual dispatch still reaches
            // any Form1 override.
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", Private).Invoke(this.form, new object[] { new System.Windows.Forms.KeyEventArgs(key) });
        }

        [Xunit.Fact]
        public void DrawsRectangleAndPicture()
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(this.form.Width, this.form.Height);
            this.form.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
            Xunit.Assert.Equal(System.Drawing.Color.Blue.ToArgb(), bitmap.GetPixel(30, 60).ToArgb());
            Xunit.Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(201, 71).ToArgb());
            Xunit.Assert.NotEqual(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(241, 111).ToArgb());
        }

        [Xunit.Fact]
        public void TickMovesRightAndWraps()
        {
            // From the start x of 200, one tick gives 210, a step of 10.
            this.Tick();
            Xunit.Assert.Equal(210, this.Field("monkeyX"));
            // Width minus 5 plus one step passes the right edge, and the test expects x to restart
            // at 5.
            typeof(Form1).GetField("monkeyX", Private).SetValue(this.form, this.form.Size.Width - 5);
            this.Tick();
            Xunit.Assert.Equal(5, this.Field("monkeyX"));
        }

        [Xunit.Fact]
        public void ArrowKeysNudgeByOne()
        {
            // From (200, 70): Down gives y 71, then two Ups give 69. Right gives x 201, then two
            // Lefts give 199. A moves neither.
            this.Press(System.Windows.Forms.Keys.Down);
            Xunit.Assert.Equal(71, this.Field("monkeyY"));
            this.Press(System.Windows.Forms.Keys.Up);
            this.Press(System.Windows.Forms.Keys.Up);
            this.Press(System.Windows.Forms.Keys.Right);
            Xunit.Assert.Equal(201, this.Field("monkeyX"));
            this.Press(System.Windows.Forms.Keys.Left);
            this.Press(System.Windows.Forms.Keys.Left);
            this.Press(System.Windows.Forms.Keys.A);
            Xunit.Assert.Equal(199, this.Field("monkeyX"));
            Xunit.Assert.Equal(69, this.Field("monkeyY"));
        }

        [Xunit.Fact]
        public void QuitsOnQ()
        {
            this.form.Show();
            this.Press(System.Windows.Forms.Keys.Q);
            Xunit.Assert.True(this.form.IsDisposed);
        }
    }
}
