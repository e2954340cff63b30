// Stand-in for the Scode.Capture library: a region-capture dialog. It shows the screen, the user
// drags a rectangle; OnRecording gets the part chosen so far (as sender) while dragging,
// ResultImage holds the chosen part when the mouse is let go (null when Esc cancels), and
// OnRecordComplete fires when the dialog ends.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scode.Capture
{
    public class AnyCapture : Form
    {
        private readonly Bitmap screen;
        private Point start;
        private Rectangle selection;
        private bool dragging;

        public event EventHandler OnRecording;
        public event EventHandler OnRecordComplete;

        public Bitmap ResultImage { get; private set; }

        public AnyCapture()
        {
            Rectangle bounds = SystemInformation.VirtualScreen;
            screen = new Bitmap(bounds.Width, bounds.Height);
            using (var g = Graphics.FromImage(screen))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
            TopMost = true;
            ShowInTaskbar = false;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
            KeyPreview = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                ResultImage = null;
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            start = e.Location;
            selection = Rectangle.Empty;
            dragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!dragging) return;
            selection = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
            Invalidate();
            if (selection.Width > 0 && selection.Height > 0)
            {
                OnRecording?.Invoke(screen.Clone(selection, screen.PixelFormat), EventArgs.Empty);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!dragging) return;
            dragging = false;
            if (selection.Width > 0 && selection.Height > 0)
            {
                ResultImage = screen.Clone(selection, screen.PixelFormat);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(screen, Point.Empty);
            using (var shade = new SolidBrush(Color.FromArgb(100, Color.Black)))
            using (var region = new Region(ClientRectangle))
            {
                region.Exclude(selection);
                e.Graphics.FillRegion(shade, region);
            }
            e.Graphics.DrawRectangle(Pens.Red, selection);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            OnRecordComplete?.Invoke(this, EventArgs.Empty);
        }
    }
}
