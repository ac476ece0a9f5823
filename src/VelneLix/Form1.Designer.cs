using System.Drawing;
using System.Windows.Forms;

namespace VelneLix
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            openButton = new ToolStripButton("Open", null, openButton_Click);
            newButton = new ToolStripButton("New", null, newButton_Click);
            frameTool = new ToolStripButton("Frame", null, toolButton_Click);
            collisionTool = new ToolStripButton("Collision", null, toolButton_Click);
            anchorTool = new ToolStripButton("Anchor", null, toolButton_Click);
            playButton = new ToolStripButton("Play", null, playButton_Click);
            stopButton = new ToolStripButton("Stop", null, stopButton_Click);
            sidePanel = new FlowLayoutPanel();
            animNameBox = new TextBox();
            addAnimButton = new Button();
            removeAnimButton = new Button();
            loopingCheck = new CheckBox();
            animList = new ListBox();
            addFrameButton = new Button();
            removeFrameButton = new Button();
            frameList = new ListBox();
            preview = new PlayBackControl();
            sheetPanel = new Panel();
            sheetBox = new PictureBox();
            playTimer = new Timer();
            toolStrip.Items.AddRange(new ToolStripItem[] { openButton, newButton, frameTool, collisionTool, anchorTool, playButton, stopButton });
            frameTool.Tag = ButtonEnum.FRAME_BUTTON;
            collisionTool.Tag = ButtonEnum.COLLISION_BUTTON;
            anchorTool.Tag = ButtonEnum.ANCHOR_BUTTON;
            sidePanel.Controls.AddRange(new Control[] { animNameBox, addAnimButton, removeAnimButton, loopingCheck, animList, addFrameButton, removeFrameButton, frameList, preview });
            sidePanel.Dock = DockStyle.Left;
            sidePanel.Width = 210;
            addAnimButton.Text = "Add";
            addAnimButton.Click += addAnimButton_Click;
            removeAnimButton.Text = "Remove";
            removeAnimButton.Click += removeAnimButton_Click;
            loopingCheck.Text = "Looping";
            loopingCheck.CheckedChanged += loopingCheck_CheckedChanged;
            animList.Size = new Size(200, 95);
            animList.SelectedIndexChanged += animList_SelectedIndexChanged;
            addFrameButton.Text = "Add frame";
            addFrameButton.Click += addFrameButton_Click;
            removeFrameButton.AutoSize = true;
            removeFrameButton.Text = "Remove frame";
            removeFrameButton.Click += removeFrameButton_Click;
            frameList.Size = new Size(200, 95);
            frameList.SelectedIndexChanged += frameList_SelectedIndexChanged;
            preview.Size = new Size(200, 160);
            sheetPanel.AutoScroll = true;
            sheetPanel.Controls.Add(sheetBox);
            sheetPanel.Dock = DockStyle.Fill;
            sheetBox.SizeMode = PictureBoxSizeMode.AutoSize;
            sheetBox.Paint += sheetBox_Paint;
            sheetBox.MouseDown += sheetBox_MouseDown;
            sheetBox.MouseUp += sheetBox_MouseUp;
            playTimer.Tick += playTimer_Tick;
            ClientSize = new Size(800, 500);
            Controls.Add(sheetPanel);
            Controls.Add(sidePanel);
            Controls.Add(toolStrip);
            Text = "Sprite Editor";
        }

        ToolStrip toolStrip;
        internal ToolStripButton openButton, newButton, frameTool, collisionTool, anchorTool, playButton, stopButton;
        FlowLayoutPanel sidePanel;
        internal TextBox animNameBox;
        internal Button addAnimButton, removeAnimButton, addFrameButton, removeFrameButton;
        internal CheckBox loopingCheck;
        internal ListBox animList, frameList;
        internal PlayBackControl preview;
        Panel sheetPanel;
        internal PictureBox sheetBox;
        internal Timer playTimer;
    }
}
