// Stand-in for the third-party TaskbarNotifier pop-up (CustomUIControls), which no package registry
// serves; written from Main's calls, with only the members it uses. A borderless top-most window the
// size of its background at the bottom right of the screen's working area, that draws the title and
// the content, raises the click events and hides itself after the three times. No sliding animation.
namespace CustomUIControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class TaskbarNotifier : Form
    {
        public Rectangle TitleRectangle;
        public Rectangle ContentRectangle;
        public bool CloseClickable;
        public bool TitleClickable;
        public bool ContentClickable;
        /// <summary>
        /// These three flags are only stored. This stub draws no selection rectangle and hides on
        /// its timer even while the mouse is over it, whereas the library's notifier can outline
        /// the hovered title or content and can stay, or show again, under the mouse.
        /// </summary>
        public bool EnableSelectionRectangle;
        public bool KeepVisibleOnMousOver;
        public bool ReShowOnMouseOver;
        public event EventHandler TitleClick;
        public event EventHandler ContentClick;
        public event EventHandler CloseClick;
        private Bitmap closeBitmap;
        private Point closeLocation;
        private string titleText;
        private string contentText;
        private Timer hideTimer = new Timer();

        public TaskbarNotifier()
        {
            base.FormBorderStyle = FormBorderStyle.None;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TopMost = true;
            this.hideTimer.Tick += delegate { this.hideTimer.Stop(); base.Hide(); };
        }
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            ((Bitmap)image).MakeTransparent(transparencyColor);
            base.BackgroundImage = image;
            base.ClientSize = image.Size;
        }
        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            this.closeBitmap = (Bitmap)image;
            this.closeBitmap.MakeTransparent(transparencyColor);
            this.closeLocation = position;
        }
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            this.titleText = title;
            this.contentText = content;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            base.Location = new Point(area.Right - base.Width, area.Bottom - base.Height);
            this.hideTimer.Interval = timeToShow + timeToStay + timeToHide;
            this.hideTimer.Start();
            base.Show();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.closeBitmap != null)
            {
                e.Graphics.DrawImage(this.closeBitmap, this.closeLocation);
            }
            TextRenderer.DrawText(e.Graphics, this.titleText, this.Font, this.TitleRectangle, Color.Black, TextFormatFlags.WordBreak);
            TextRenderer.DrawText(e.Graphics, this.contentText, this.Font, this.ContentRectangle, Color.Blue, TextFormatFlags.WordBreak);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.CloseClickable && (this.closeBitmap != null) && new Rectangle(this.closeLocation, this.closeBitmap.Size).Contains(e.Location))
            {
                base.Hide();
                if (this.CloseClick != null)
                {
                    this.CloseClick(this, EventArgs.Empty);
                }
            }
            else if (this.TitleClickable && this.TitleRectangle.Contains(e.Location) && (this.TitleClick != null))
            {
                this.TitleClick(this, EventArgs.Empty);
            }
            else if (this.ContentClickable && this.ContentRectangle.Contains(e.Location) && (this.ContentClick != null))
            {
                this.ContentClick(this, EventArgs.Empty);
            }
        }
    }
}
