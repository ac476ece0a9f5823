/*
 * Exercises Form1 end to end: each test builds and shows a new window and drives it through the
 * buttons' PerformClick and direct calls to the internal mouse and timer handlers. It then checks
 * the list boxes, the preview's properties, rendered pixels and the timer state. Helpers write a
 * two-cell sheet, add an animation with frames, and mark the selected frame on one cell with all
 * three tools.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelneLix;
using Xunit;

public class Form1Tests
{
    readonly Form1 form = new Form1();

    public Form1Tests()
    {
        // Shown so the window is visible and its controls exist before any handler runs.
        form.Show();
    }

    // Opens a PNG of two 32x32 cells, the second lime.
    void LoadSheet(string szName)
    {
        string szPath = Path.Combine(Path.GetTempPath(), szName);
        Bitmap bmp = new Bitmap(64, 32);
        Graphics.FromImage(bmp).FillRectangle(Brushes.Lime, 32, 0, 32, 32);
        bmp.Save(szPath);
        form.LoadSheet(szPath);
    }

    void AddAnimation(string szName, int nFrames)
    {
        form.animNameBox.Text = szName;
        form.addAnimButton.PerformClick();
        // Each click adds to the animation just added, since adding it also selected it.
        for (int a = 0; a < nFrames; a++)
            form.addFrameButton.PerformClick();
    }

    void Drag(ToolStripButton tool, int x0, int y0, int x1, int y1)
    {
        // A null tool keeps whichever tool was chosen before.
        tool?.PerformClick();
        form.sheetBox_MouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
        form.sheetBox_MouseUp(null, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
    }

    // Marks the selected frame on cell n: the cell, a 16x24 box at its foot, the anchor mid-foot.
    void Mark(int n)
    {
        // Dragged from bottom-right to top-left, so the form must normalise it; n = 1 gives
        // (32,0,32,32).
        Drag(form.frameTool, 32 * n + 32, 32, 32 * n, 0);
        Drag(form.collisionTool, 32 * n + 8, 8, 32 * n + 24, 32);
        // Press and release at one point; only the release sets the anchor, (48,32) for n = 1.
        Drag(form.anchorTool, 32 * n + 16, 32, 32 * n + 16, 32);
    }

    [Fact]
    public void StartOpensTheWindow()
    {
        Assert.True(form.Visible);
    }

    [Fact]
    public void OpenShowsTheSheetAndItsName()
    {
        LoadSheet("one.png");
        LoadSheet("two.png");
        Assert.Equal("Sprite Editor - two.png", form.Text);
        // (40,5) lies in the lime cell of the second file.
        Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)form.sheetBox.Image).GetPixel(40, 5).ToArgb());
        Assert.Same(form.sheetBox.Image, form.preview.SpriteSheet);
    }

    [Fact]
    public void NewEmptiesTheWindow()
    {
        LoadSheet("one.png");
        AddAnimation("walk", 1);
        form.newButton.PerformClick();
        Assert.Equal(0, form.animList.Items.Count + form.frameList.Items.Count);
        Assert.Null(form.preview.SpriteSheet ?? form.sheetBox.Image);
        Assert.Equal("Sprite Editor", form.Text);
    }

    [Fact]
    public void AnimationsAndFramesAreAddedAndRemoved()
    {
        AddAnimation("walk", 3);
        AddAnimation("jump", 3);
        // An empty name adds nothing, so the remove that follows drops jump, which is still
        // selected.
        AddAnimation("", 0);
        form.removeAnimButton.PerformClick();
        form.animList.SelectedIndex = 0;
        form.frameList.SelectedIndex = 1;
        form.removeFrameButton.PerformClick();
        Assert.Equal(new[] { "walk", "Frame0", "Frame1" }, form.animList.Items.Cast<string>().Concat(form.frameList.Items.Cast<string>()));
    }

    [Fact]
    public void LoopingStaysWithItsAnimation()
    {
        AddAnimation("walk", 0);
        form.loopingCheck.Checked = true;
        AddAnimation("jump", 0);
        // Selecting the new jump reloads the box from jump.
        Assert.False(form.loopingCheck.Checked);
        form.animList.SelectedIndex = 0;
        Assert.True(form.loopingCheck.Checked);
    }

    [Fact]
    public void OutOfRangeIndicesThrow()
    {
        CSprite sprite = new CSprite();
        sprite.AddAnimation(new CAnimation("walk"));
        sprite.AddFrame(0, new CFrame("Frame0"));
        Assert.Throws<ArgumentOutOfRangeException>(() => sprite.GetFrame(1, 0));
        Assert.Throws<ArgumentOutOfRangeException>(() => sprite.RemoveFrame(0, 1));
    }

    [Fact]
    public void ToolsMarkOnlyTheSelectedFrame()
    {
        AddAnimation("walk", 1);
        // Dragged before any tool is chosen; frame 0 is later checked to still be empty.
        Drag(null, 0, 0, 32, 32);
        form.addFrameButton.PerformClick();
        Mark(1);
        // Mark ends on the anchor tool, so the frame tool is unchecked.
        Assert.False(form.frameTool.Checked);
        form.frameList.SelectedIndex = 0;
        Assert.Equal(Rectangle.Empty, form.preview.FrameRect);
        form.frameList.SelectedIndex = 1;
        PlayBackControl p = form.preview;
        // The values Mark(1) set, with the size taken from the frame rectangle.
        Assert.Equal(new object[] { new Rectangle(32, 0, 32, 32), new Size(32, 32), new Rectangle(40, 8, 16, 24), new Point(48, 32) }, new object[] { p.FrameRect, p.FrameSize, p.CollisionRect, p.AnchorPt });
    }

    [Fact]
    public void PreviewDrawsTheFrameDoubledAroundTheAnchor()
    {
        LoadSheet("cells.png");
        AddAnimation("walk", 1);
        Mark(1);
        Bitmap bmp = new Bitmap(200, 160);
        form.preview.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 160));
        // Anchor at (100,120): the frame 64x64 from (68,56), the box 32x48 from (84,72), the dot from the anchor.
        Assert.Equal(new[] { Color.Lime, Color.Blue, Color.Yellow }.Select(c => c.ToArgb()), new[] { bmp.GetPixel(70, 58), bmp.GetPixel(84, 100), bmp.GetPixel(103, 123) }.Select(c => c.ToArgb()));
    }

    [Fact]
    public void PlaybackStopsOnTheLastFrameOrWrapsWhenLooping()
    {
        AddAnimation("walk", 0);
        for (int a = 0; a < 3; a++)
        {
            form.addFrameButton.PerformClick();
            // Frame a marks cell a, so its FrameRect.X is 32 * a.
            Mark(a);
        }
        foreach (bool bLooping in new[] { false, true })
        {
            form.loopingCheck.Checked = bLooping;
            form.playButton.PerformClick();
            for (int a = 0; a < 3; a++)
                form.playTimer_Tick(null, null);
            Assert.Equal(bLooping ? 0 : 64, form.preview.FrameRect.X);
            Assert.Equal(bLooping, form.playTimer.Enabled);
        }
        form.removeAnimButton.PerformClick();
        // With no frames left, even a looping tick resets to 0, fails 0 < 0 and stops.
        form.playTimer_Tick(null, null);
        Assert.False(form.playTimer.Enabled);
    }
}
