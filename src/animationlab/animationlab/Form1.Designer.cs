namespace WindowsFormsApplication1
{
    public class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            this.InitializeComponent();

            this.myTimer = new System.Windows.Forms.Timer();
            this.myTimer.Interval = 40;
            this.myTimer.Tick += new System.EventHandler(this.OnTick);
            this.myTimer.Enabled = true;

        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            g.DrawRectangle(System.Drawing.Pens.Blue, 30, 40, 70, 90);
            g.DrawString("Press Q to Quit",
                new System.Drawing.Font("Comic Sans MS", 15, System.Drawing.FontStyle.Regular),
                System.Drawing.Brushes.Salmon, 200, 50);

            System.Drawing.Imaging.ImageAttributes myImageAttributes = new System.Drawing.Imaging.ImageAttributes();
            myImageAttributes.SetColorKey(System.Drawing.Color.Red, System.Drawing.Color.Red);
            System.Drawing.Rectangle myDestinationRectangle = new System.Drawing.Rectangle(this.monkeyX,this.monkeyY, myImage.Width/10, myImage.Height/10);
            g.DrawImage(myImage, myDestinationRectangle, 0,0, myImage.Width, myImage.Height, System.Drawing.GraphicsUnit.Pixel, myImageAttributes);

	        base.OnPaint(e);
        }
        private System.Drawing.Image myImage = System.Drawing.Image.FromFile("../../../../monkey-red.bmp");
        private int monkeyX = 200, monkeyY = 70;
            
        private void OnTick(object sender, System.EventArgs e)
        {
            this.monkeyX = ((this.monkeyX + 10) % Size.Width);
            this.Invalidate();
        }
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Q) System.Windows.Forms.Application.Exit();
            if (e.KeyCode == System.Windows.Forms.Keys.Down) { this.monkeyY ++; };
            if (e.KeyCode == System.Windows.Forms.Keys.Up) { this.monkeyY --; };
            if (e.KeyCode == System.Windows.Forms.Keys.Right) { this.monkeyX ++; };
            if (e.KeyCode == System.Windows.Forms.Keys.Left) { this.monkeyX --; };
        }

        private System.Windows.Forms.Timer myTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();                 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
        }

    }

}
