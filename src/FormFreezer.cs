using System.Drawing;
using System.Windows.Forms;

namespace EasyLogUSB
{
    /// <summary>
    /// Lays a picture of the page being left over the main window, so the switch to the next page
    /// is not seen while it is built. The next page's Shown handler, or the main window where no
    /// page follows, takes the picture away with Unfreeze.
    /// </summary>
    public class FormFreezer
    {
        private Form page;
        private outerwin parent;
        private bool hidePage;
        private PictureBox picture;

        /// <summary>
        /// With hidePage, the page is hidden under its picture once it is taken.
        /// </summary>
        public FormFreezer(Form page, outerwin parent, bool hidePage)
        {
            this.page = page;
            this.parent = parent;
            this.hidePage = hidePage;
        }

        public void Freeze()
        {
            Bitmap shot = new Bitmap(page.Width, page.Height);
            page.DrawToBitmap(shot, new Rectangle(0, 0, page.Width, page.Height));
            picture = new PictureBox();
            picture.Image = shot;
            picture.Bounds = page.Bounds;
            parent.Controls.Add(picture);
            picture.BringToFront();
            picture.Refresh();
            if (hidePage)
                page.Hide();
        }

        /// <summary>
        /// With redraw, the window is painted again at once, so the new page shows without delay.
        /// </summary>
        public void Unfreeze(bool redraw)
        {
            if (picture == null)
                return;
            parent.Controls.Remove(picture);
            picture.Image.Dispose();
            picture.Dispose();
            picture = null;
            if (redraw)
                parent.Refresh();
        }
    }
}
