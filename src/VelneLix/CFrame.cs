/*
 * Holds one sprite frame: its name, its region on the sheet, a collision box and an anchor point,
 * each a plain property with no checks.
 */
using System.Drawing;

namespace VelneLix
{
    class CFrame
    {
        string m_szFrameName;
        Rectangle m_rFrameRect;
        Rectangle m_rCollisionRect;
        Point m_pAnchorPt;

        public string FrameName
        {
            get { return m_szFrameName; }
            set { m_szFrameName = value; }
        }
        public Rectangle FrameRect
        {
            get { return m_rFrameRect; }
            set { m_rFrameRect = value; }
        }
        public Rectangle CollisionRect
        {
            get { return m_rCollisionRect; }
            set { m_rCollisionRect = value; }
        }
        public Point AnchorPt
        {
            get { return m_pAnchorPt; }
            set { m_pAnchorPt = value; }
        }
        /// <summary>
        /// Only the name is set; both rectangles start empty and the anchor at (0,0).
        /// </summary>
        public CFrame(string szFrameName)
        {
            m_szFrameName = szFrameName;
        }
    }
}
