/*
 * Runs a sprite editor over a loaded sheet image and a CSprite of named animations, each holding
 * frames. Two list boxes mirror the model by position: animList's index is the animation index,
 * and frameList is refilled from the selected animation whenever that selection changes. Mouse
 * drags on the sheet set the selected frame's region, collision box or anchor, depending on the
 * chosen tool. ShowFrame copies a frame into the preview and repaints the sheet overlay, and a
 * timer steps one animation through the same method.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelneLix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The model; every add or remove is applied here and to the matching list box at the same
        /// index.
        /// </summary>
        CSprite m_Sprite = new CSprite();
        ButtonEnum m_eTool;
        Point m_pDragStart;
        CAnimation m_PlayAnim;
        int m_nPlayFrame;

        public Form1()
        {
            InitializeComponent();
        }

        CFrame SelectedFrame
        {
            // Null when no frame is selected; animList's index is then valid too, since frameList
            // only holds entries of a selected animation.
            get { return frameList.SelectedIndex < 0 ? null : m_Sprite.GetFrame(animList.SelectedIndex, frameList.SelectedIndex); }
        }

        void openButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Images|*.png;*.bmp;*.jpg;*.jpeg;*.gif" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadSheet(dlg.FileName);
        }

        /// <summary>
        /// Copying before the using block disposes the loaded image leaves the sheet in memory,
        /// with no tie to the file.
        /// </summary>
        internal void LoadSheet(string szFile)
        {
            // Mono draws no 24-bit image in a control; the 32-bit copy shows.
            using (Image image = Image.FromFile(szFile))
                sheetBox.Image = new Bitmap(image);
            preview.SpriteSheet = (Bitmap)sheetBox.Image;
            m_Sprite.SpriteSheetName = Path.GetFileName(szFile);
            Text = "Sprite Editor - " + m_Sprite.SpriteSheetName;
        }

        void newButton_Click(object sender, EventArgs e)
        {
            m_Sprite.Clear();
            animList.Items.Clear();
            frameList.Items.Clear();
            sheetBox.Image = null;
            preview.SpriteSheet = null;
            Text = "Sprite Editor";
        }

        void addAnimButton_Click(object sender, EventArgs e)
        {
            if (animNameBox.Text == "")
                return;
            m_Sprite.AddAnimation(new CAnimation(animNameBox.Text));
            // Selecting the new entry fires animList_SelectedIndexChanged, which empties the frame
            // list and loads the looping box. Duplicate names are allowed.
            animList.SelectedIndex = animList.Items.Add(animNameBox.Text);
        }

        void removeAnimButton_Click(object sender, EventArgs e)
        {
            int nAnimation = animList.SelectedIndex;
            if (nAnimation < 0)
                return;
            m_Sprite.RemoveAnimation(nAnimation);
            animList.Items.RemoveAt(nAnimation);
            // Called directly so the frame list and overlay are rebuilt even if removing the item
            // raised no selection change.
            animList_SelectedIndexChanged(sender, e);
        }

        void animList_SelectedIndexChanged(object sender, EventArgs e)
        {
            frameList.Items.Clear();
            sheetBox.Invalidate();
            if (animList.SelectedIndex < 0)
                return;
            CAnimation anim = m_Sprite.AnimList[animList.SelectedIndex];
            loopingCheck.Checked = anim.Looping;
            foreach (CFrame frame in anim.FrameList)
                frameList.Items.Add(frame.FrameName);
        }

        void loopingCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (animList.SelectedIndex >= 0)
                m_Sprite.AnimList[animList.SelectedIndex].Looping = loopingCheck.Checked;
        }

        void addFrameButton_Click(object sender, EventArgs e)
        {
            int nAnimation = animList.SelectedIndex;
            if (nAnimation < 0)
                return;
            // Named by the frame count before adding, so names can repeat: removing Frame1 of
            // three leaves two frames, and the next one is named Frame2 again.
            CFrame frame = new CFrame("Frame" + m_Sprite.AnimList[nAnimation].NumFrames);
            m_Sprite.AddFrame(nAnimation, frame);
            frameList.SelectedIndex = frameList.Items.Add(frame.FrameName);
        }

        void removeFrameButton_Click(object sender, EventArgs e)
        {
            if (frameList.SelectedIndex < 0)
                return;
            m_Sprite.RemoveFrame(animList.SelectedIndex, frameList.SelectedIndex);
            // Rebuilds the frame list from the model, which leaves no frame selected.
            animList_SelectedIndexChanged(sender, e);
        }

        void frameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedFrame != null)
                ShowFrame(SelectedFrame);
        }

        void ShowFrame(CFrame frame)
        {
            preview.FrameRect = frame.FrameRect;
            preview.FrameSize = frame.FrameRect.Size;
            preview.CollisionRect = frame.CollisionRect;
            preview.AnchorPt = frame.AnchorPt;
            preview.RefreshScreen();
            sheetBox.Invalidate();
        }

        void toolButton_Click(object sender, EventArgs e)
        {
            // The Tag set at startup picks the tool; only the clicked button stays checked.
            m_eTool = (ButtonEnum)((ToolStripButton)sender).Tag;
            foreach (ToolStripButton button in new[] { frameTool, collisionTool, anchorTool })
                button.Checked = button == sender;
        }

        internal void sheetBox_MouseDown(object sender, MouseEventArgs e)
        {
            m_pDragStart = e.Location;
        }

        internal void sheetBox_MouseUp(object sender, MouseEventArgs e)
        {
            CFrame frame = SelectedFrame;
            if (frame == null)
                return;
            // Normalises any drag direction: from (64,32) to (32,0) gives left 32, top 0, width
            // and height 32.
            Rectangle rDrag = Rectangle.FromLTRB(Math.Min(m_pDragStart.X, e.X), Math.Min(m_pDragStart.Y, e.Y), Math.Max(m_pDragStart.X, e.X), Math.Max(m_pDragStart.Y, e.Y));
            switch (m_eTool)
            {
                case ButtonEnum.FRAME_BUTTON: frame.FrameRect = rDrag; break;
                case ButtonEnum.COLLISION_BUTTON: frame.CollisionRect = rDrag; break;
                case ButtonEnum.ANCHOR_BUTTON: frame.AnchorPt = e.Location; break;
                // With no tool chosen nothing changes and nothing is redrawn.
                default: return;
            }
            ShowFrame(frame);
        }

        void sheetBox_Paint(object sender, PaintEventArgs e)
        {
            CFrame frame = SelectedFrame;
            if (frame == null)
                return;
            e.Graphics.DrawRectangle(Pens.Red, frame.FrameRect);
            e.Graphics.DrawRectangle(Pens.Blue, frame.CollisionRect);
            // A 7x7 dot centred on the anchor: (48,32) fills from (45,29).
            e.Graphics.FillEllipse(Brushes.Yellow, frame.AnchorPt.X - 3, frame.AnchorPt.Y - 3, 7, 7);
        }

        void playButton_Click(object sender, EventArgs e)
        {
            if (animList.SelectedIndex < 0 || m_Sprite.AnimList[animList.SelectedIndex].NumFrames == 0)
                return;
            m_PlayAnim = m_Sprite.AnimList[animList.SelectedIndex];
            // Starts at -1 so the immediate tick shows frame 0 without waiting for the timer.
            m_nPlayFrame = -1;
            playTimer_Tick(sender, e);
            playTimer.Start();
        }

        void stopButton_Click(object sender, EventArgs e)
        {
            playTimer.Stop();
        }

        // Stops past the last frame; RemoveAnimation and Clear empty the played animation.
        internal void playTimer_Tick(object sender, EventArgs e)
        {
            m_nPlayFrame++;
            // With three frames and looping off, ticks show 1 and 2, then index 3 stops the timer;
            // with looping on, index 3 becomes 0.
            if (m_nPlayFrame >= m_PlayAnim.NumFrames && m_PlayAnim.Looping)
                m_nPlayFrame = 0;
            if (m_nPlayFrame < m_PlayAnim.NumFrames)
                ShowFrame(m_PlayAnim.FrameList[m_nPlayFrame]);
            else
                playTimer.Stop();
        }
    }
}
