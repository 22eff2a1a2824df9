/*
 * Drives the main window through its controls, timers and private fields and checks the result of
 * each feature: startup, dragging layers and the view, scrambling, undo, reset, cube sizes,
 * numbers, pictures and setup, then the demo, sound, exit slider, bars and shadow. Expected
 * positions use the numbering checked after a reset, where cubelet num sits at grid index (num %
 * n, num / n % n, num / n²). The assembly attribute stops the tests from running side by side,
 * since they share PelriVel.ini in the working directory and Application.OpenForms.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using ISOPGL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelriVel.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, each on a real main window.
    /// </summary>
    public class JobTests : WindowTests
    {
        [Fact]
        public void StartOpensBorderlessWindowWithScrambledCube()
        {
            Assert.Equal(FormBorderStyle.None, f.FormBorderStyle);
            Assert.NotNull(Get<PictureBox>("picTop").Image);
            Assert.NotNull(Get<PictureBox>("picBottom").Image);
            Assert.NotNull(Get<PictureBox>("picExit").Image);
            Assert.True(Get<Panel>("pnlRight").Visible);
            // 27 cubelets is 3³, so the window starts on the three-layer cube, and its scramble
            // shows as a non-empty move list.
            Assert.Equal(27, Get<GL3D>("ty").RootObject.Objects.Count);
            Assert.NotEmpty(Get<IList>("DoList"));
            Assert.True(Get<Button>("btnUndo").Enabled);
            Assert.True(Get<Button>("btnReset").Enabled);
            // Load draws the bars itself, not only a later resize.
            Get<PictureBox>("picTop").Image = null;
            Ui.Call(f, "frmMain_Load", f, EventArgs.Empty);
            Assert.NotNull(Get<PictureBox>("picTop").Image);
        }

        [Fact]
        public void DragBetweenStickersTurnsTheLayerTowardTheRelease()
        {
            Solved();
            Ui.Drag(Get<PictureBox>("picBack"), Ui.Sticker(f, 1, 0, 2, 0), Ui.Sticker(f, 1, 1, 2, 0));
            // timer1 is on right after the release, so the turn plays out over time rather than at
            // once, unlike btnRandom below.
            Assert.True(Get<Timer>("timer1").Enabled);
            Ui.WaitTurns(f);
            // Cubelet 19 starts at (1, 0, 2), since 19 % 3 = 1, 19 / 3 % 3 = 0 and 19 / 9 = 2;
            // ending at (1, 2, 2) means it went from the bottom to the top of its layer.
            Assert.Equal(new Point3D(1, 2, 2), Get<tyut>("tyut").GetPoint(1 + 2 * 9));
            IList list = Get<IList>("DoList");
            // One drag records exactly one move.
            Assert.Single(list);
            Assert.Equal(new object[] { 1, 1, -15f }, new[] { Ui.Get<object>(list[0], "RotateXYZ"), Ui.Get<object>(list[0], "RollPos"), Ui.Get<object>(list[0], "AddAngle") });
        }

        [Fact]
        public void DragOnBackgroundTurnsTheViewWithThePointer()
        {
            string cube = Solved();
            Point before = Ui.Sticker(f, 1, 1, 2, 0);
            Ui.Drag(Get<PictureBox>("picBack"), new Point(5, 5), new Point(65, 5));
            // A 60-pixel drag to the right carries the sticker more than 20 pixels right and
            // changes LookAtY while LookAtX is 25. The cube string is unchanged, so only the view
            // turned.
            Assert.True(Ui.Sticker(f, 1, 1, 2, 0).X > before.X + 20);
            Assert.Equal(25f, Get<float>("LookAtX"));
            Assert.True(Get<float>("LookAtY") < 45f);
            Assert.Equal(cube, Ui.Cube(f));
            // A click without a drag leaves the view where it is.
            float y = Get<float>("LookAtY");
            Ui.Mouse(Get<PictureBox>("picBack"), "OnMouseDown", new Point(65, 5));
            Ui.Mouse(Get<PictureBox>("picBack"), "OnMouseUp", new Point(65, 5));
            Assert.Equal(y, Get<float>("LookAtY"));
        }

        [Fact]
        public void RandomScramblesAtOnce()
        {
            string cube = Solved();
            Get<Button>("btnRandom").PerformClick();
            // Random applies all its moves at once: timer1 stays off, and between 1 and 29 moves,
            // both ends included, are recorded.
            Assert.False(Get<Timer>("timer1").Enabled);
            Assert.InRange(Get<IList>("DoList").Count, 1, 29);
            Assert.NotEqual(cube, Ui.Cube(f));
        }

        [Fact]
        public void UndoPlaysBackToTheLastReset()
        {
            string cube = Solved();
            Get<Button>("btnRandom").PerformClick();
            // A 1 ms interval lets the played-back undo finish quickly.
            Get<Timer>("timer1").Interval = 1;
            Get<Button>("btnUndo").PerformClick();
            Assert.True(Get<Timer>("timer1").Enabled);
            Ui.WaitTurns(f);
            // Undo ends on the exact solved state captured before the scramble and greys the same
            // buttons a reset does.
            Assert.Equal(cube, Ui.Cube(f));
            Assert.Empty(Get<IList>("DoList"));
            Assert.False(Get<Button>("btnUndo").Enabled);
            Assert.False(Get<Button>("btnReset").Enabled);
        }

        [Fact]
        public void ResetGivesSolvedCubeAndGreysTheButtons()
        {
            // Read before Solved, so it holds the startup scramble, which must differ from the
            // solved cube.
            string scrambled = Ui.Cube(f);
            string cube = Solved();
            Assert.NotEqual(scrambled, cube);
            for (int i = 0; i < 27; i++)
            {
                // Every cubelet is back on its home index, e.g. cubelet 14 at (2, 1, 1), since 14
                // % 3 = 2, 14 / 3 % 3 = 1 and 14 / 9 = 1.
                Assert.Equal(new Point3D(i % 3, i / 3 % 3, i / 9), Get<tyut>("tyut").GetPoint(i));
            }
            Assert.Empty(Get<IList>("DoList"));
            Assert.False(Get<Button>("btnUndo").Enabled);
            Assert.False(Get<Button>("btnReset").Enabled);
        }

        [Fact]
        public void SizeButtonsRebuildAndScramble()
        {
            Get<RadioButton>("rdoX5").Checked = true;
            GL3D gl = Get<GL3D>("ty");
            // 5³ = 125 cubelets at scale 60 here and 2³ = 8 at scale 150 below; n times the scale
            // rate is 300 for both sizes.
            Assert.Equal(125, gl.RootObject.Objects.Count);
            Assert.Equal(60f, gl.RootObject.ScaleRate.X);
            // Changing the size also scrambles the new cube.
            Assert.NotEmpty(Get<IList>("DoList"));
            Get<RadioButton>("rdoX2").Checked = true;
            Assert.Equal(8, gl.RootObject.Objects.Count);
            Assert.Equal(150f, gl.RootObject.ScaleRate.X);
        }

        [Fact]
        public void NumberDrawsEachStickerNumber()
        {
            Get<CheckBox>("chkDrawNum").Checked = true;
            // Every sticker texture has ink while numbers are on and none once they are off.
            Assert.All(Ui.Stickers(f), s => Assert.True(Ui.Ink(s.Texture) > 0));
            Get<CheckBox>("chkDrawNum").Checked = false;
            Assert.All(Ui.Stickers(f), s => Assert.Equal(0, Ui.Ink(s.Texture)));
        }

        [Fact]
        public void PictureShowsSetupPicturesAndEachSpreadsThem()
        {
            string pic = Ui.Picture("half.png", Color.Blue, Color.Lime);
            // IMGPATH1 names a file that is never created, so face 1 shows how a missing picture
            // is handled.
            File.WriteAllLines("PelriVel.ini", new[] { "IMGPATH0=" + pic, "IMGPATH1=" + Path.GetFullPath("missing.png") });
            f.Close();
            // The ini is written before a new window starts, as ParamFile reads its file only when
            // it is constructed.
            f = Ui.Start(false);
            Get<CheckBox>("chkPicture").Checked = true;
            Bitmap faces = Get<Bitmap>("bmpFace");
            // Six 300-pixel tiles side by side: x 10 and x 290 fall in tile 0, on the picture's
            // blue and lime halves; x 450 is the middle of tile 1, whose picture is missing and
            // which shows plain cyan; x 750 is in tile 2.
            Assert.Equal(new Size(1800, 300), faces.Size);
            Assert.Equal(Color.Blue.ToArgb(), faces.GetPixel(10, 150).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), faces.GetPixel(290, 150).ToArgb());
            Assert.Equal(Color.Cyan.ToArgb(), faces.GetPixel(450, 150).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), faces.GetPixel(750, 150).ToArgb());
            Assert.False(Get<bool>("ImageEachFace"));
            // A sticker shows the whole 300-pixel tile until each-face is on, then a third of it,
            // 300 / 3 = 100 pixels.
            Assert.All(Ui.Stickers(f), s => Assert.Equal(300, s.Texture.Width));
            Get<CheckBox>("chkPicEach").Checked = true;
            Assert.True(Get<bool>("ImageEachFace"));
            Assert.All(Ui.Stickers(f), s => Assert.Equal(100, s.Texture.Width));
        }

        [Fact]
        public void SetupSavesPathsAndRedraws()
        {
            string pic = Ui.Picture("a.png", Color.Blue, Color.Blue);
            Ui.OnSetup(s => s.txtPaths[0].Text = pic, "btnOK");
            Get<Button>("btnSetup").PerformClick();
            // ParamFile stores KEY=VALUE lines, and a bool written through ToString reads True.
            Assert.Contains("IMGPATH0=" + pic, File.ReadAllLines("PelriVel.ini"));
            Assert.Contains("IMGEACHFACE=True", File.ReadAllLines("PelriVel.ini"));
            Get<CheckBox>("chkPicture").Checked = true;
            // x 150 lies in tile 0, which now shows the new picture.
            Assert.Equal(Color.Blue.ToArgb(), Get<Bitmap>("bmpFace").GetPixel(150, 150).ToArgb());
            f.Close();
            f = Ui.Start(false);
            string shown = null;
            // Cancel must show the saved path and keep the edit out of the file.
            Ui.OnSetup(s => { shown = s.txtPaths[0].Text; s.txtPaths[0].Text = "changed"; }, "btnCancel");
            Get<Button>("btnSetup").PerformClick();
            Assert.Equal(pic, shown);
            Assert.Contains("IMGPATH0=" + pic, File.ReadAllLines("PelriVel.ini"));
        }

        [Fact]
        public void DemoTurnsViewScramblesUndoesAndStops()
        {
            Get<CheckBox>("chkDemo").Checked = true;
            Timer timer2 = Get<Timer>("timer2");
            Assert.True(timer2.Enabled);
            float lookY = Get<float>("LookAtY");
            for (int i = 0; i < 21; i++)
            {
                // The tick handler is called directly 21 times instead of waiting on timer2.
                Ui.Call(f, "timer2_Tick", null, EventArgs.Empty);
            }
            Assert.NotEqual(lookY, Get<float>("LookAtY"));
            // By now the demo has turned the view, stopped timer2 and set IsUndo with moves
            // queued; once timer1 plays them back, the list is empty and timer2 runs again.
            Assert.False(timer2.Enabled);
            Assert.True(Get<bool>("IsUndo"));
            Assert.NotEmpty(Get<IList>("DoList"));
            Get<Timer>("timer1").Interval = 1;
            Ui.WaitTurns(f);
            Assert.Empty(Get<IList>("DoList"));
            Assert.True(timer2.Enabled);
            Ui.Set(f, "Timer2Total", 30L);
            f.Location = new Point(123, 45);
            Ui.Call(f, "timer2_Tick", null, EventArgs.Empty);
            // With Timer2Total set to 30, a single tick moves the window away from (123, 45).
            Assert.NotEqual(new Point(123, 45), f.Location);
            Get<CheckBox>("chkDemo").Checked = false;
            Assert.False(timer2.Enabled);
        }

        [Fact]
        public void SoundPlaysTheEmbeddedWaveOnATurn()
        {
            Get<CheckBox>("chkSound").Checked = true;
            Solved();
            Ui.Drag(Get<PictureBox>("picBack"), Ui.Sticker(f, 1, 0, 2, 0), Ui.Sticker(f, 1, 1, 2, 0));
            Ui.WaitTurns(f);
            SoundPlayer player = Get<SoundPlayer>("player");
            Assert.NotNull(player);
            Assert.Same(Get<Stream>("wave"), player.Stream);
            // A canonical WAV header is 44 bytes, so a longer stream carries sample data; the
            // player plays the same stream that is held in wave.
            Assert.True(player.Stream.Length > 44);
        }

        [Fact]
        public void ExitSliderClosesOnlyAtTheEnd()
        {
            PictureBox exit = Get<PictureBox>("picExit");
            int y = exit.Height / 2;
            Ui.Drag(exit, new Point(5, y), new Point(exit.Width / 2, y));
            Ui.Pump(50);
            // A drag that ends in the middle of the box leaves the window open; only the second
            // drag, which goes 20 pixels past the box's width, closes it.
            Assert.False(f.IsDisposed);
            Ui.Drag(exit, new Point(5, y), new Point(exit.Width + 20, y));
            Ui.Pump(50);
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void BarsMoveTheWindowAndDoubleClickMaximises()
        {
            foreach (string bar in new[] { "picTop", "picBottom", "pnlRight" })
            {
                Control c = Get<Control>(bar);
                f.Location = new Point(100, 100);
                Ui.Mouse(c, "OnMouseDown", new Point(50, 10));
                Ui.Mouse(c, "OnMouseMove", new Point(80, 30));
                Ui.Mouse(c, "OnMouseUp", new Point(80, 30));
                // The pointer moves by (30, 20) within the bar, so for every bar the window goes
                // from (100, 100) to (130, 120).
                Assert.Equal(new Point(130, 120), f.Location);
            }
            // Mono reads a shown window's state back from the window manager, which Xvfb lacks, so
            // the double-click is tried on a window not shown yet.
            f.Close();
            f = new frmMain();
            PictureBox top = Get<PictureBox>("picTop");
            Ui.Call(top, "OnDoubleClick", EventArgs.Empty);
            // Each double-click on the top bar switches between maximised and normal.
            Assert.Equal(FormWindowState.Maximized, f.WindowState);
            Ui.Call(top, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(FormWindowState.Normal, f.WindowState);
            f.Show();
        }

        [Fact]
        public void ShadowFollowsTheWindowAndClosesWithIt()
        {
            frmShadow shadow = null;
            foreach (Form open in Application.OpenForms)
            {
                // The ?? keeps the last frmShadow found among the open forms.
                shadow = open as frmShadow ?? shadow;
            }
            Assert.NotNull(shadow);
            Assert.True(shadow.Visible);
            f.Location = new Point(200, 150);
            // The shadow takes the window's size, offset 6 pixels right and down: (200, 150) gives
            // (206, 156).
            Assert.Equal(new Rectangle(206, 156, f.Width, f.Height), shadow.Bounds);
            f.Close();
            // frmShadow closes itself on its owner's FormClosed event, so closing the window
            // disposes the shadow.
            Assert.True(shadow.IsDisposed);
        }
    }
}
