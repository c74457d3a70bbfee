using System.Drawing;
using System.Windows.Forms;

namespace notation
{
    /// <summary>
    /// One picture on the staff, sized to it; pos is the slot it belongs to.
    /// </summary>
    public class DrawingArea : Control
    {
        public int pos;
        private readonly Image picture;

        public DrawingArea()
        {
        }

        public DrawingArea(Bitmap picture)
        {
            this.picture = picture;
            Size = picture.Size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (picture != null)
                e.Graphics.DrawImage(picture, 0, 0, picture.Width, picture.Height);
        }
    }
}
