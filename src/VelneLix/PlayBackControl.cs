/*
 * Draws one frame of a sprite sheet at double size, so that the frame's anchor point lands on a
 * fixed pivot at half the control's width and three quarters of its height. The collision
 * rectangle is outlined in blue with the same mapping, and a yellow dot marks the pivot. Paint
 * reads FrameRect, CollisionRect, AnchorPt and FrameSize, which are all in sheet pixels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelneLix
{
    public partial class PlayBackControl : System.Windows.Forms.Control
    {
        #region Private Variables

        private Bitmap bmp = null;
        private Rectangle rFrameRect;
        private Rectangle rCollisionRect;
        private Point pAnchorPt;
        private Size sFrameSize;

        #endregion

        #region Public Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Bitmap SpriteSheet
        {
            get { return this.bmp; }
            // Only this setter invalidates, so after changing the other properties call
            // RefreshScreen to see them.
            set { this.bmp = value; Invalidate(); }
        }

        public Rectangle FrameRect
        {
            get { return rFrameRect; }
            set
            {
                this.rFrameRect = value;
            }
        }

        public Rectangle CollisionRect
        {
            get { return rCollisionRect; }
            set
            {
                this.rCollisionRect = value;
            }
        }

        public Point AnchorPt
        {
            get { return pAnchorPt; }
            set
            {
                this.pAnchorPt = value;
            }
        }

        public Size FrameSize
        {
            get { return sFrameSize; }
            set
            {
                this.sFrameSize = value;
            }
        }

        #endregion

        public PlayBackControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Private Methods

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (bmp != null)
            {
                pe.Graphics.DrawImage(bmp, GetFrameTarget(), rFrameRect, GraphicsUnit.Pixel);
                pe.Graphics.DrawRectangle(Pens.Blue, GetCollisionTarget());
                // The dot's top-left corner sits on the pivot, so it appears just below and right
                // of it.
                pe.Graphics.FillEllipse(Brushes.Yellow, new Rectangle(new Point(Size.Width / 2, Size.Height * 3 / 4), new Size(7, 7)));
            }

            base.OnPaint(pe);
        }

        private Rectangle GetFrameTarget()
        {
            // Example: control 200x200, anchor (40,50), frame at (32,32) gives x=8, y=18, so the
            // left edge is 100-16=84 and the top is 150-36=114, putting the anchor at (100,150).
            int x = pAnchorPt.X - rFrameRect.X;
            int y = pAnchorPt.Y - rFrameRect.Y;

            // The source is FrameRect but the destination size comes from FrameSize, so the frame
            // stretches when the two sizes differ.
            return new Rectangle((Size.Width / 2) - (x * 2), (Size.Height * 3 / 4) - (y * 2), sFrameSize.Width * 2, sFrameSize.Height * 2);
        }

        private Rectangle GetCollisionTarget()
        {
            int x = pAnchorPt.X - rCollisionRect.X;
            int y = pAnchorPt.Y - rCollisionRect.Y;

            return new Rectangle((Size.Width / 2) - (x * 2), (Size.Height * 3 / 4) - (y * 2), rCollisionRect.Width * 2, rCollisionRect.Height * 2);
        }

        #endregion

        #region Public Methods

        public void RefreshScreen()
        {
            // Refresh repaints at once, unlike Invalidate, which waits for the next paint.
            Refresh();
        }

        #endregion
    }
}
