/*
 * Runs a cube puzzle in a borderless window. GL3D renders into an offscreen bitmap that is painted
 * over picBack. A mouse drag either orbits the view or, if it starts on a face, picks a layer
 * turn. timer1 animates that turn in RoteateAngle steps, and DoRotate records each quarter turn in
 * DoList, which Undo plays back in reverse. The current turn lives in the shared fields RotateXYZ,
 * RollPos, AddAngle and RotateAngle, and every path that turns the cube goes through DoRotate.
 * timer2 drives the demo: it spins the view, scrambles the cube, animates the undo, then starts
 * over.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Media;
using System.Reflection;
using System.ComponentModel;
using ISOPGL;
using ELRAFENTabletLib;


namespace PelriVel
{
    /// <summary>
    /// Borderless main form that owns the renderer, the turn history and both timers; all handlers
    /// run on the UI thread, so the turn fields are never touched concurrently.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Settings store: IMGPATH0 to IMGPATH5 hold one picture path per face, IMGPATH6 a folder
        /// scanned for pictures, and IMGEACHFACE is written by the setup dialog.
        /// </summary>
        private ParamFile Param = new ParamFile("PelriVel.ini");
        /// <summary>
        /// Captures drags on the top bar, bottom bar and right panel so the borderless window can
        /// be moved by them.
        /// </summary>
        private ELRAFENTabletLib.ELRAFENMouseCapture TopBar;
        private ELRAFENTabletLib.ELRAFENSlider Slid;
        /// <summary>
        /// Passed to SolidRubiksCube; GetFaceImage forces it true for the built-in image and
        /// otherwise copies chkPicEach.
        /// </summary>
        private bool ImageEachFace = true;
        /// <summary>
        /// Cached picture paths, filled by GetFaceImage only when empty and cleared by the setup
        /// dialog so the next build rescans.
        /// </summary>
        List<string> Images = new List<string>();
        string[] exts = { "*.bmp", "*.jpg", "*.png" };

        /// <summary>
        /// Layers per edge, 2 to 5 from the radio buttons; Reset scales the cube by 300 / CubeSize
        /// in integer math (2→150, 3→100, 4→75, 5→60).
        /// </summary>
        private int CubeSize = 3;
        /// <summary>
        /// Embedded wave stream kept open for the form's lifetime and rewound before every play.
        /// </summary>
        private System.IO.Stream wave;
        private GL3D ty;
        private glut glut;
        private tyut tyut;
        /// <summary>
        /// Offscreen render target matching picBack's size; recreated on every resize.
        /// </summary>
        private Bitmap bmpBody;
        /// <summary>
        /// Face texture handed to SolidRubiksCube; Reset builds it only when null, so option
        /// handlers assign a fresh one before calling Reset.
        /// </summary>
        private Bitmap bmpFace;
        /// <summary>
        /// Built-in face image; GetImageRandom samples its pixels for the fallback tile colours.
        /// </summary>
        private Bitmap bmpDef;
        /// <summary>
        /// Degrees per animation step; it must divide 90 so that RotateAngle lands exactly on a
        /// multiple of 90 (15 gives 6 steps per quarter turn).
        /// </summary>
        private float RoteateAngle = 15.0f;
        private int DrawCount = 0;                       // Draw回数
        private int DrawTime = 0;                        // Drawミリ秒
        /// <summary>
        /// Committed view angles in degrees, kept in the range -360 to 360 by the modulo in MouseUp
        /// and timer2_Tick; the drag or spin offset is added on top of them.
        /// </summary>
        private float LookAtX = 25f;
        private float LookAtY = 45f;
        /// <summary>
        /// History of quarter turns; DoRotate keeps it compact by cancelling opposite turns and
        /// merging three equal turns into one.
        /// </summary>
        private List<DoAction> DoList = new List<DoAction>();
        private System.Random rnd = new Random();
        private bool IsNumber = false;
        /// <summary>
        /// Set when a scramble is requested while a turn is animating; timer1_Tick runs DoRandom at
        /// the next quarter-turn boundary.
        /// </summary>
        private bool IsRandam = false;
        /// <summary>
        /// Face and cubelet under the mouse-down point; (-1,-1,-1) means no cubelet, and a null
        /// face means the drag orbits the view.
        /// </summary>
        private Surface SelectedFace = null;
        private Point3D SelectedPoint = new Point3D(-1, -1, -1);
        /// <summary>
        /// While true, each quarter-turn boundary in DoRotate pops the last DoList entry and plays
        /// it reversed.
        /// </summary>
        private bool IsUndo = false;
        private bool IsDemo = false;
        /// <summary>
        /// Axis of the current turn: 0 none, 1 x, 2 y, 3 z.
        /// </summary>
        private int RotateXYZ = 0;
        private int RollPos = 0;
        /// <summary>
        /// Signed step of the current turn, always plus or minus RoteateAngle.
        /// </summary>
        private float AddAngle = 0f;
        /// <summary>
        /// Progress of the current quarter turn; a multiple of 90 marks a boundary where DoRotate
        /// records or pops the next action.
        /// </summary>
        private float RotateAngle = 0f;
        /// <summary>
        /// Offset added to the view while dragging; in the demo, the view's turn per timer2 tick.
        /// </summary>
        private float LookAtMoveX = 0f;
        private float LookAtMoveY = 0f;
        /// <summary>
        /// timer2 ticks since the window was last moved; unlike democ, it survives demo restarts.
        /// </summary>
        private long Timer2Total = 0;
        private float democ = 0f;  // 回転回数
        private System.Media.SoundPlayer player = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnRandom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoX5;
        private System.Windows.Forms.RadioButton rdoX4;
        private System.Windows.Forms.RadioButton rdoX3;
        private System.Windows.Forms.RadioButton rdoX2;
        private System.Windows.Forms.CheckBox chkDrawNum;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.PictureBox picTop;
        private System.Windows.Forms.PictureBox picBottom;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.CheckBox chkPicture;
        private System.Windows.Forms.CheckBox chkPicEach;
        private System.Windows.Forms.CheckBox chkDemo;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.CheckBox chkSound;

        /// <summary>
        /// A frmShadow is created with this form and shown right after the controls exist.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            frmShadow sh = new frmShadow(this);
            sh.Show();
        }

        /// <summary>
        /// Order matters here: ty and tyut must exist before Reset, which builds the cube through
        /// them, and Reset stops timer1 so the DoRandom after it is not deferred. The cube
        /// therefore starts out scrambled.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The right panel stays hidden during setup and is shown at the end.
            pnlRight.Visible = false;

            TopBar = new ELRAFENMouseCapture(new Control[] { picTop, picBottom, pnlRight });
            TopBar.MouseMove += TopBar_MouseMove;
            // Slider drawn on picExit; completing it closes the form through Slid_CheckedChanged.
            Slid = new ELRAFENSlider(picExit, "⇒", "", "Exit", 0.4f);
            Slid.CheckedChanged += Slid_CheckedChanged;
            Slid.Draw();

            // 初期化
            bmpBody = new Bitmap(picBack.Width, picBack.Height);
            // Resource names are the namespace and file name joined by a dot, e.g.
            // "PelriVel.PelriVel.bmp".
            bmpDef = GetRsourceImage("PelriVel", "PelriVel.bmp");
            wave = GetRsourceSound("PelriVel", "se_sob01.wav");
            // The renderer draws for picBack; DrawObjects later passes it bmpBody as the target.
            ty = new GL3D(new PictureBox[] { picBack });
            ty.Font = this.Font;

            // ビューの設定
            ty.IsLookMode = false;
            ty.gluLookAt(1f, 1f, 1f, 0f, 0f, 0f, 0f, 1f, 0f);
            ty.gluPerspective(30, 1, 1, 500);
            ty.glLightPosition(0f, 1f, 2f);
            ty.glScale(0.73F, 0.73F, 0.73F);
            // glut and tyut both wrap ty, and tyut builds and turns the cube's cubelets.
            glut = new glut(ty);
            tyut = new tyut(ty, Application.StartupPath);

            // ライトの設定
            ty.IsLight = true;
            ty.LightMin = 0.4F;
            ty.LightMax = 1.2F;
            ty.Light.IsFixedPosition = true;
            Reset();
            DoRandom();

            // Event
            picBack.Paint += picBody_Paint;

            // Picking goes through ty's mouse events: down selects, move orbits, up performs the
            // turn.
            ty.Mouse.MouseDown += Mouse_MouseDown;
            ty.Mouse.MouseMove += Mouse_MouseMove;
            ty.Mouse.MouseUp += Mouse_MouseUp;
            this.FormBorderStyle = FormBorderStyle.None;

            // Draws the rounded bar images once at start.
            pnlTop_Resize(pnlTop, null);
            // Shown only after everything above exists, so its buttons cannot act on a half-built
            // form.
            pnlRight.Visible = true;

        }

        /// <summary>
        /// Returns to a solved cube: stops both timers, clears the history and the undo and demo
        /// flags, rebuilds the cube at the current size, reapplies the committed view angles and
        /// disables Undo and Reset. The view angles themselves are kept.
        /// </summary>
        private void Reset()
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            RotateXYZ = 0;
            RotateAngle = 0;
            timer1.Stop();
            timer2.Stop();
            IsDemo = false;
            IsUndo = false;
            DoList.Clear();
            // Integer division, so a cube of size 4 gets 75 per axis.
            ty.RootObject.ScaleRate.X = 300 / CubeSize;
            ty.RootObject.ScaleRate.Y = 300 / CubeSize;
            ty.RootObject.ScaleRate.Z = 300 / CubeSize;
            if (bmpFace == null)
            {
                bmpFace = GetFaceImage();
            }
            tyut.SolidRubiksCube(CubeSize, bmpFace, ImageEachFace, IsNumber);
            ty.gluLookRotate(LookAtX, LookAtY, 0);
            ButtonEnable(false);
            picBack.Invalidate();
            Cursor = System.Windows.Forms.Cursors.Default;
            // Animation and undo switch to fast drawing, and this restores normal drawing.
            ty.DrawFlags = le_drawflags.DRAWFLAGS_NORMAL;
        }

        /// <summary>
        /// Only arms the replay: the next timer1 tick reaches DoRotate at a boundary and pops the
        /// last action. The interval is left as it is, so it is 50 ms after any mouse turn and the
        /// WinForms default of 100 ms before one.
        /// </summary>
        private void Undo()
        {
            IsUndo = true;
            ty.DrawFlags = le_drawflags.DRAWFLAGS_FAST;
            timer1.Start();
        }

        /// <summary>
        /// exeに埋め込まれたリソースの読み込み
        /// </summary>
        public Bitmap GetRsourceImage(string NameSpace, string ImageName)
        {
            return new Bitmap(GetRsourceStream(NameSpace + "." + ImageName));
        }

        /// <summary>
        /// exeに埋め込まれたリソースの読み込み
        /// </summary>
        public System.IO.Stream GetRsourceSound(string NameSpace, string ImageName)
        {
            return GetRsourceStream(NameSpace + "." + ImageName);
        }

        /// <summary>
        /// exeに埋め込まれたリソースの読み込み
        /// </summary>
        public System.IO.Stream GetRsourceStream(string ResourceName)
        {

            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null when no resource has that name.
            System.IO.Stream strm = asm.GetManifestResourceStream(ResourceName);
            return strm;
        }

        /// <summary>
        /// ランダムにいじくり回す
        /// </summary>
        private void DoRandom()
        {
            // Scrambles instantly without animation or sound: between 10 and 29 random quarter
            // turns, each applied as six DoRotate calls so history compression still runs.
            if (!timer1.Enabled) // 回転中はやらない
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                IsRandam = false;
                int Cnt = rnd.Next(10, 30);
                for (int i = 0; i < Cnt; i++)
                {
                    // Any value from 0 to 299 mod 3, plus 1, gives an axis of 1, 2 or 3.
                    RotateXYZ = (rnd.Next(0, 300) % 3) + 1;
                    // The exclusive upper bound gives a layer from 0 to CubeSize - 2.
                    RollPos = rnd.Next(0, CubeSize - 1);
                    AddAngle = rnd.Next(0, 100) % 2 == 0 ? RoteateAngle : -RoteateAngle;

                    // 90 / 15 = 6 calls: the first records the action at the boundary and every
                    // call advances 15°, ending on the next boundary.
                    for (int j = 0; j < (90 / RoteateAngle); j++) // 時間がかかるのとアニメっぽくしないためにまとめて回転
                    {
                        DoRotate(false);
                    }
                }
                picBack.Invalidate();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                // timer1_Tick checks this flag at the next boundary and calls DoRandom once the
                // timer is stopped.
                IsRandam = true;
            }
        }

        /// <summary>
        /// ボタンの表示状態を変更
        /// </summary>
        private void ButtonEnable(bool Enable)
        {
            // Undo and Reset are usable only while DoList holds something; the grey text marks
            // them disabled.
            if (Enable)
            {
                btnUndo.ForeColor = Color.Black;
                btnReset.ForeColor = Color.Black;
            }
            else
            {
                btnUndo.ForeColor = Color.Gray;
                btnReset.ForeColor = Color.Gray;
            }
            btnUndo.Enabled = Enable;
            btnReset.Enabled = Enable;
        }

        /// <summary>
        /// 描画
        /// </summary>
        private void picBody_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // 描画
            if (bmpBody != null)
            {
                // Renders the scene into bmpBody on every paint, so anything that changes the cube
                // only needs to invalidate picBack.
                DrawObjects();

                // 背景を透過
                bmpBody.MakeTransparent(Color.Black);
                e.Graphics.DrawImage(bmpBody, 0, 0);
            }

        }

        /// <summary>
        /// Draws the scene into bmpBody and prints the last and average draw times to the console;
        /// DrawCount is at least 1 at the print, so the average never divides by zero.
        /// </summary>
        private void DrawObjects()
        {
            DateTime dtStart = DateTime.Now;
            // カメラ
            ty.SetCameraPoition(0.5f, 0.5f, 0.5f);
            // ビューサイズを取得
            ty.SetViewSize(picBack.Width, picBack.Height);

            // Main
            ty.Draw(bmpBody, System.Drawing.Color.Black, false);

            // 時間計測
            long binDiff = DateTime.Now.ToBinary() - dtStart.ToBinary();
            TimeSpan diff = new TimeSpan(binDiff);
            DrawCount += 1;
            DrawTime += diff.Milliseconds;
            Console.WriteLine("Draw ms:" + diff.Milliseconds + " ave:" + (DrawTime / DrawCount));
        }

        /// <summary>
        /// Without a selected face, this commits the orbit offset into LookAtX and LookAtY. With
        /// one, it compares the press and release cubelets to pick an axis, layer and direction,
        /// then starts timer1. Nothing happens while a turn is animating.
        /// </summary>
        private void Mouse_MouseUp(object sender, MouseEventArgs e)
        {
            if (!timer1.Enabled) // 回転中はやらない
            {
                if (SelectedFace == null)
                {
                    LookAtX = (LookAtX + LookAtMoveX) % 360;
                    LookAtY = (LookAtY + LookAtMoveY) % 360;
                    // Cleared so that a later click without a drag adds nothing. In the demo these
                    // hold the view's turn per tick.
                    if (!IsDemo)
                    {
                        LookAtMoveX = 0;
                        LookAtMoveY = 0;
                    }
                }
                else
                {
                    // A press outside any cubelet cannot start a turn.
                    if (!SelectedPoint.Equals(new Point3D(-1, -1, -1)))
                    {
                        // 確定した候補を取得
                        Surface NewFace = ty.Surfaces.GetFace(e.X, e.Y);
                        if (NewFace == null) return;
                        Point3D NewPoint = tyut.GetPoint(NewFace.ParentObject.Num);
                        // Press and release must be on different valid cubelets.
                        if (!NewPoint.Equals(new Point3D(-1, -1, -1)) && !SelectedPoint.Equals(NewPoint))
                        {
                            // The face number comes from the pressed face; if that one cannot be
                            // classified, the release face is tried.
                            int x = tyut.GetFaceNum(SelectedFace, SelectedPoint);
                            if (x < 0)
                            {
                                x = tyut.GetFaceNum(NewFace, NewPoint);
                            }
                            if (x >= 0)
                            {
                                // Starts positive; each face case flips it to follow the drag
                                // direction.
                                AddAngle = RoteateAngle;
                                // On each face, the coordinate the two cubelets share picks the
                                // turn axis. Example for the top face: pressing (1,0,2) and
                                // releasing on (1,2,2) share X, so the turn is around x at layer
                                // 1, and because 0 < 2 AddAngle becomes -15. Drags where the
                                // shared coordinate is not the tested one fall to the else branch.
                                switch (x)
                                {
                                    case 0: // 上面
                                        if (SelectedPoint.X == NewPoint.X)
                                        {
                                            RotateXYZ = 1;
                                            RollPos = (int)NewPoint.X;
                                            if (SelectedPoint.Y < NewPoint.Y)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        else
                                        {
                                            RotateXYZ = 2;
                                            RollPos = (int)NewPoint.Y;
                                            if (SelectedPoint.X > NewPoint.X)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        break;
                                    case 1: // 右面
                                        if (SelectedPoint.Z == NewPoint.Z)
                                        {
                                            RotateXYZ = 3;
                                            RollPos = (int)NewPoint.Z;
                                            if (SelectedPoint.Y > NewPoint.Y)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        else
                                        {
                                            RotateXYZ = 2;
                                            RollPos = (int)NewPoint.Y;
                                            if (SelectedPoint.Z < NewPoint.Z)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        break;
                                    case 2: // 手前
                                        if (SelectedPoint.X == NewPoint.X)
                                        {
                                            RotateXYZ = 1;
                                            RollPos = (int)NewPoint.X;
                                            if (SelectedPoint.Y > NewPoint.Y)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        else
                                        {
                                            RotateXYZ = 2;
                                            RollPos = (int)NewPoint.Y;
                                            if (SelectedPoint.X < NewPoint.X)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        break;
                                    case 3: // 左面
                                        if (SelectedPoint.Z == NewPoint.Z)
                                        {
                                            RotateXYZ = 3;
                                            RollPos = (int)NewPoint.Z;
                                            if (SelectedPoint.Y < NewPoint.Y)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        else
                                        {
                                            RotateXYZ = 2;
                                            RollPos = (int)NewPoint.Y;
                                            if (SelectedPoint.Z > NewPoint.Z)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        break;
                                    case 4: // 裏面
                                        if (SelectedPoint.Z == NewPoint.Z)
                                        {
                                            RotateXYZ = 3;
                                            RollPos = (int)NewPoint.Z;
                                            if (SelectedPoint.X < NewPoint.X)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        else
                                        {
                                            RotateXYZ = 1;
                                            RollPos = (int)NewPoint.X;
                                            if (SelectedPoint.Z > NewPoint.Z)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        break;
                                    case 5: // 下面
                                        if (SelectedPoint.Z == NewPoint.Z)
                                        {
                                            RotateXYZ = 3;
                                            RollPos = (int)NewPoint.Z;
                                            if (SelectedPoint.X > NewPoint.X)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        else
                                        {
                                            RotateXYZ = 1;
                                            RollPos = (int)NewPoint.X;
                                            if (SelectedPoint.Z < NewPoint.Z)
                                            {
                                                AddAngle *= -1;
                                            }
                                        }
                                        break;
                                }
                                ty.DrawFlags = le_drawflags.DRAWFLAGS_FAST;
                                // 50 ms × 6 steps gives about 300 ms per quarter turn.
                                timer1.Interval = 50;
                                timer1.Start();
                            }
                        }
                    }
                }
                // Cleared after every release, so the next drag starts fresh.
                SelectedFace = null;
                SelectedPoint = new Point3D(-1, -1, -1);
            }
        }

        /// <summary>
        /// Only a drag with no modifier keys and no selected face orbits the view; the offset is
        /// shown at once but committed only on mouse up.
        /// </summary>
        private void Mouse_MouseMove(object sender, MouseEventArgs e)
        {
            // 回す
            if (ty.Mouse.IsDown && !ty.KeyShift && !ty.KeyCtrl && !ty.KeyAlt)
            {
                float moveyuy = ty.Mouse.MoveAngle();
                // Sine of the drag angle and sine of the angle plus 90°, i.e. its cosine, split
                // the drag into the two view axes.
                float moveYx = (float)Math.Sin(Math.PI * moveyuy / 180);
                float moveyy = (float)Math.Sin(Math.PI * (moveyuy + 90) / 180);
                if (SelectedFace == null)
                {
                    // 球の円周
                    float RoundLen = (float)(3.1415926 * 300); // 300 * PI
                    // 円周当りの動き
                    float MoveLen = (360 * ty.Mouse.FarXY) / RoundLen;
                    LookAtMoveX = -MoveLen * moveYx;
                    LookAtMoveY = -MoveLen * moveyy;
                    ty.gluLookRotate(LookAtX + LookAtMoveX, LookAtY + LookAtMoveY, 0);
                    picBack.Invalidate();
                }
            }
        }

        /// <summary>
        /// Records the pressed face and its cubelet for MouseUp; ignored while a turn animates.
        /// </summary>
        private void Mouse_MouseDown(object sender, MouseEventArgs e)
        {
            if (!timer1.Enabled) // 回転中はやらない
            {
                SelectedFace = ty.Surfaces.GetFace(e.X, e.Y);
                if (SelectedFace != null)
                {
                    SelectedPoint = tyut.GetPoint(SelectedFace.ParentObject.Num);
                }
            }
        }

        /// <summary>
        /// Advances the current turn by one step. At each quarter boundary it runs a deferred
        /// scramble, or stops unless an undo replay is still going. In the demo, the finished undo
        /// pauses for one second on the UI thread and restarts the cycle.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DoRotate(chkSound.Checked);
            // Tested after DoRotate has added the step, so this is the boundary at the end of a
            // quarter turn; -90 % 90 is also 0.
            if (RotateAngle % 90 == 0)
            {
                if (IsRandam)
                {
                    ty.DrawFlags = le_drawflags.DRAWFLAGS_NORMAL;
                    timer1.Stop();
                    DoRandom();
                }

                if (!IsUndo)
                {
                    ty.DrawFlags = le_drawflags.DRAWFLAGS_NORMAL;
                    timer1.Stop();
                    if (IsDemo)
                    {
                        System.Threading.Thread.Sleep(1000);
                        DoDemo();
                    }
                }
            }
            picBack.Invalidate();
        }

        /// <summary>
        /// At a quarter boundary it starts the next turn: it plays the sound, resets RotateAngle,
        /// and either pops a reversed action (undo) or records the new one. Then it applies one
        /// step of the current turn. Once undo finds the history empty it sets RotateXYZ to 0, so
        /// later steps only advance RotateAngle until the next boundary.
        /// </summary>
        private void DoRotate(bool IsSound)
        {
            if (RotateAngle % 90 == 0)
            {
                if (IsSound)
                {
                    StopSound();
                    PlaySound(wave);
                }
                // Called once per boundary, before the next turn's first step.
                ty.glSetCurrentVertexInitAll();
                RotateAngle = 0;
                if (IsUndo)
                {
                    RotateXYZ = 0;
                    // The replay continues only while entries remain.
                    IsUndo = (DoList.Count > 0);
                    if (DoList.Count > 0)
                    {
                        // 逆にする
                        DoAction d = DoList[DoList.Count - 1];
                        RotateXYZ = d.RotateXYZ;
                        RollPos = d.RollPos;
                        AddAngle = -d.AddAngle;
                        // 削除
                        DoList.RemoveAt(DoList.Count - 1);
                    }
                    else
                    {
                        ButtonEnable(false);
                    }
                }
                else
                {
                    if (DoList.Count > 0)
                    {
                        Boolean Flag = true;
                        int SameCnt = 0;
                        int[] SameNum = new int[2];
                        // 逆方向があれば削除
                        for (int i = DoList.Count - 1; i >= 0; i--)
                        {
                            if (DoList[i].RotateXYZ != RotateXYZ)
                            {
                                break;
                            }
                            else if (DoList[i].RollPos == RollPos && DoList[i].AddAngle == -AddAngle)
                            {
                                DoList.RemoveAt(i);
                                Flag = false;
                                break;
                            }
                            else if (DoList[i].RollPos == RollPos && DoList[i].AddAngle == AddAngle)
                            {
                                // 同じ方向の回転を2回まで結合
                                SameNum[SameCnt++] = i;
                                if (SameCnt == 2)
                                {
                                    break;
                                }
                            }
                        }
                        // Three equal quarter turns equal one reverse turn. SameNum[0] holds the
                        // higher index, so removing it first keeps SameNum[1] valid, and both are
                        // replaced by the single reverse action.
                        if (SameCnt == 2)
                        {
                            DoList.RemoveAt(SameNum[0]);
                            DoList.RemoveAt(SameNum[1]);
                            DoList.Add(new DoAction(RotateXYZ, RollPos, -AddAngle));
                        }
                        else if (Flag)
                        {
                            DoList.Add(new DoAction(RotateXYZ, RollPos, AddAngle));
                        }
                    }
                    else
                    {
                        DoList.Add(new DoAction(RotateXYZ, RollPos, AddAngle));
                    }
                }
                ButtonEnable(DoList.Count > 0);
            }


            // The third argument is true for negative steps; RotateXYZ 0 applies nothing.
            switch (RotateXYZ)
            {
                case 1: // x軸
                    tyut.RotateX(RollPos, AddAngle, AddAngle > 0 ? false : true);
                    break;
                case 2:
                    tyut.RotateY(RollPos, AddAngle, AddAngle > 0 ? false : true);
                    break;
                case 3:
                    tyut.RotateZ(RollPos, AddAngle, AddAngle > 0 ? false : true);
                    break;
            }
            RotateAngle += AddAngle;
        }

        /// <summary>
        /// ty is null until Load finishes, so resizes during designer setup are skipped.
        /// </summary>
        private void picBack_Resize(object sender, EventArgs e)
        {
            if (ty != null)
            {
                bmpBody.Dispose();
                bmpBody = new Bitmap(picBack.Width, picBack.Height);
                ty.SetViewSize(bmpBody.Width, bmpBody.Height);
            }
        }

        /// <summary>
        /// Undo button. Unchecking Demo runs DoDemo, which clears IsUndo and stops timer2, so it
        /// must happen before Undo sets IsUndo.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            chkDemo.Checked = false;
            if (DoList.Count > 0)
            {
                Undo();
            }
        }

        /// <summary>
        /// Reset and Random also leave the demo first, so timer2 cannot scramble over them.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            chkDemo.Checked = false;
            Reset();
        }

        private void btnRandom_Click(object sender, EventArgs e)
        {
            chkDemo.Checked = false;
            DoRandom();
        }

        /// <summary>
        /// Shared by all four size buttons. CheckedChanged fires for the button being cleared as
        /// well as the one being set, so one change resets and scrambles twice. The handler is
        /// attached after rdoX3 is checked in InitializeComponent, so it never runs before Load.
        /// </summary>
        private void rdoX2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoX2.Checked)
            {
                CubeSize = 2;
            }
            if (rdoX3.Checked)
            {
                CubeSize = 3;
            }
            if (rdoX4.Checked)
            {
                CubeSize = 4;
            }
            if (rdoX5.Checked)
            {
                CubeSize = 5;
            }

            Reset();
            DoRandom();
        }

        private void chkDrawNum_CheckedChanged(object sender, EventArgs e)
        {
            // The number setting only takes effect when Reset rebuilds the cube.
            IsNumber = chkDrawNum.Checked;
            Reset();
        }

        /// <summary>
        /// Handles resizes of both bars, and each call redraws both bar images at the sender's size
        /// with rounded top corners for the top bar and rounded bottom corners for the bottom bar.
        /// Any exception leaves the images as they were.
        /// </summary>
        private void pnlTop_Resize(object sender, EventArgs e)
        {
            try
            {
                picTop.Image = GraphicsUtil.RoundCorner(new Size(((Control)sender).Width, ((Control)sender).Height), Color.Black, 10, Color.Red, true, true, false, false);
                picBottom.Image = GraphicsUtil.RoundCorner(new Size(((Control)sender).Width, ((Control)sender).Height), Color.Black, 10, Color.Red, false, false, true, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moves the window by the drag distance reported by the capture helper while the button is
        /// held.
        /// </summary>
        private void TopBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (TopBar.IsDown)
            {
                Left = Left + TopBar.MoveDistanceFromTop.Width;
                Top = Top + TopBar.MoveDistanceFromTop.Height;
            }
        }

        /// <summary>
        /// Toggles maximize; a minimized window returns to normal.
        /// </summary>
        private void picTop_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Fills the dialog from the settings file and, on OK, saves IMGEACHFACE (the current
        /// ImageEachFace) and every path. It then clears the image cache and rebuilds the face
        /// texture and the cube.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            chkDemo.Checked = false;
            frmSetup f = new frmSetup();
            for (int i = 0; i < f.txtPaths.Length; i++)
            {
                f.txtPaths[i].Text = Param.GetValue("IMGPATH" + i.ToString());
            }
            if (f.ShowDialog() == DialogResult.OK)
            {
                Param.Update("IMGEACHFACE", ImageEachFace, "");
                for (int i = 0; i < f.txtPaths.Length; i++)
                {
                    Param.Update("IMGPATH" + i.ToString(), f.txtPaths[i].Text, "");
                }
                Images.Clear();
                Param.PutParamFile();

                bmpFace = GetFaceImage();
                Reset();
            }
        }

        /// <summary>
        /// Returns a face texture. Without Picture it is a fresh copy of the built-in image. With
        /// Picture it builds the cache once, from a recursive scan of the IMGPATH6 folder or else
        /// the six IMGPATH0 to IMGPATH5 values, even empty ones, and builds a strip through
        /// GetImageRandom.
        /// </summary>
        private Bitmap GetFaceImage()
        {
            Bitmap bmp = null;
            if (!chkPicture.Checked)
            {
                ImageEachFace = true;
                bmp = GetRsourceImage("PelriVel", "PelriVel.bmp");
            }
            else
            {
                ImageEachFace = chkPicEach.Checked;
                if (Images.Count == 0)
                {
                    string ImagePath = "";
                    if (!string.IsNullOrEmpty(Param.GetValue("IMGPATH6")))
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(Param.GetValue("IMGPATH6"));
                        // A missing folder leaves the list empty, so every tile falls back to a
                        // solid colour.
                        if (dirInfo.Exists)
                        {
                            foreach (var ext in exts)
                            {
                                FileInfo[] fileInfos = dirInfo.GetFiles(ext, System.IO.SearchOption.AllDirectories);
                                foreach (var fileInfo in fileInfos)
                                {
                                    Images.Add(fileInfo.FullName);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            ImagePath = Param.GetValue("IMGPATH" + i.ToString());
                            Images.Add(ImagePath);
                        }
                    }
                }
                bmp = GetImageRandom();
            }
            return bmp;
        }

        /// <summary>
        /// Builds an 1800×300 strip of six 300×300 tiles, with tile i at x = i × 300 and each
        /// picture stretched to fit. With more than six paths each tile is picked at random, so
        /// repeats can occur; otherwise tile i uses path i.
        /// </summary>
        private Bitmap GetImageRandom()
        {
            Bitmap bmpOut = null;
            bmpOut = new Bitmap(1800, 300);
            Graphics g1 = Graphics.FromImage(bmpOut);
            for (int i = 0; i < 6; i++)
            {
                Bitmap bmp = null;
                int x = i;
                if (Images.Count > 6)
                {
                    x = rnd.Next(Images.Count);
                }

                try
                {
                    // An empty path, a bad file or an index past the list's end throws here and
                    // takes the fallback below.
                    bmp = new Bitmap(Images[x]);
                }
                catch (Exception)
                {
                    bmp = null;
                }
                if (bmp == null)
                {
                    // GetRsouceから読む
                    bmp = new Bitmap(300, 300);
                    Graphics g = Graphics.FromImage(bmp);
                    // The fallback colour is sampled from the built-in image; tile 2, for example,
                    // reads pixel (250, 50).
                    g.Clear(bmpDef.GetPixel(i * 100 + 50, 50));
                    g.Dispose();
                }
                g1.DrawImage(bmp, new Rectangle(i * 300, 0, 300, 300), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                bmp.Dispose();
            }
            g1.Dispose();
            return bmpOut;
        }

        /// <summary>
        /// Number labels and per-face pictures exclude each other, so each checkbox enables only
        /// the option that fits.
        /// </summary>
        private void chkPicture_CheckedChanged(object sender, EventArgs e)
        {
            chkDemo.Checked = false;
            chkDrawNum.Enabled = !chkPicture.Checked;
            chkPicEach.Enabled = chkPicture.Checked;
            bmpFace = GetFaceImage();
            Reset();
        }

        private void chkPicEach_CheckedChanged(object sender, EventArgs e)
        {
            chkDemo.Checked = false;
            bmpFace = GetFaceImage();
            Reset();
        }

        /// <summary>
        /// With Demo checked, it picks a random per-tick spin, rebuilds the face image, resets the
        /// cube and starts timer2 at 100 ms. With Demo unchecked, it clears the spin, stops timer2
        /// and ends any undo replay at its next boundary, where timer1_Tick stops timer1.
        /// </summary>
        private void DoDemo()
        {
            IsDemo = chkDemo.Checked;
            if (IsDemo)
            {
                Random rnd = new Random(System.DateTime.Now.Millisecond);
                // Integer division: rnd.Next(1, 100) / 5 gives 0 to 19 degrees per tick, and / 4
                // below gives 0 to 24.
                LookAtMoveX = rnd.Next(1, 100) / 5;
                LookAtMoveY = rnd.Next(1, 100) / 4;
                democ = 0;
                bmpFace = GetFaceImage();
                Reset();

                // Reset cleared IsDemo, so it is set again here; MouseUp then keeps the spin and
                // timer1_Tick restarts the demo.
                IsDemo = true;
                timer2.Interval = 100;
                timer2.Start();
            }
            else
            {
                LookAtMoveX = 0;
                LookAtMoveY = 0;
                timer2.Stop();
                IsUndo = false;
            }
        }

        private void chkDemo_CheckedChanged(object sender, EventArgs e)
        {
            Timer2Total = 0;
            DoDemo();
        }

        /// <summary>
        /// Each tick shows and commits one step of spin. The 21st tick stops timer2, scrambles at
        /// once and starts the animated undo, after which timer1_Tick calls DoDemo. Every 31 ticks,
        /// counted across cycles, the window jumps to a corner or the centre of its screen's
        /// working area.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            ty.gluLookRotate(LookAtX + LookAtMoveX, LookAtY + LookAtMoveY, 0);
            picBack.Invalidate();
            LookAtX = (LookAtX + LookAtMoveX) % 360;
            LookAtY = (LookAtY + LookAtMoveY) % 360;
            democ = democ + 1;
            Timer2Total = Timer2Total + 1;
            if (democ > 20)
            {
                timer2.Stop();
                DoRandom();
                Undo();
            }
            if (Timer2Total > 30)
            {
                Timer2Total = 0;
                // The window is restored first so that the new Location applies.
                this.WindowState = FormWindowState.Normal;
                Rectangle rt = Screen.GetWorkingArea(this);
                int RandomRange = rnd.Next(5);
                switch (RandomRange)
                {
                    case 0:
                        Location = new Point(rt.Left, rt.Top);
                        break;
                    case 1:
                        Location = new Point(rt.Right - Width, rt.Bottom - Height);
                        break;
                    case 2:
                        Location = new Point(rt.Left + (rt.Width - Width) / 2, rt.Top + (rt.Height - Height) / 2);
                        break;
                    case 3:
                        Location = new Point(rt.Left, rt.Bottom - Height);
                        break;
                    case 4:
                        Location = new Point(rt.Right - Width, rt.Top);
                        break;
                }
            }
        }

        private void Slid_CheckedChanged(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Rewinds the shared stream so every play starts at the beginning, and stops the previous
        /// player first so only one sound plays.
        /// </summary>
        private void PlaySound(System.IO.Stream waveFile)
        {
            if (player != null) StopSound();
            waveFile.Seek(0, SeekOrigin.Begin);
            player = new SoundPlayer(waveFile);
            player.Play();
        }

        private void StopSound()
        {
            if (player != null)
            {
                player.Stop();
                player.Dispose();
                player = null;
            }
        }

        /// <summary>
        /// Disposes the timers, which were created with the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the bars dock top and bottom, the buttons dock in the right panel,
        /// and the picture fills the rest. The TransparencyKey matches the bar panels' background,
        /// so the parts not covered by the rounded bar images show through.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnlBody = new System.Windows.Forms.Panel();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.chkDemo = new System.Windows.Forms.CheckBox();
            this.chkPicEach = new System.Windows.Forms.CheckBox();
            this.chkPicture = new System.Windows.Forms.CheckBox();
            this.btnSetup = new System.Windows.Forms.Button();
            this.chkDrawNum = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoX5 = new System.Windows.Forms.RadioButton();
            this.rdoX4 = new System.Windows.Forms.RadioButton();
            this.rdoX3 = new System.Windows.Forms.RadioButton();
            this.rdoX2 = new System.Windows.Forms.RadioButton();
            this.btnRandom = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.picTop = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.picBottom = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.picBack);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 39);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(631, 404);
            this.pnlBody.TabIndex = 0;
            // 
            // picBack
            // 
            this.picBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
            this.picBack.Location = new System.Drawing.Point(0, 0);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(631, 404);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBack.TabIndex = 1;
            this.picBack.TabStop = false;
            this.picBack.Resize += new System.EventHandler(this.picBack_Resize);
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.Black;
            this.pnlRight.Controls.Add(this.chkSound);
            this.pnlRight.Controls.Add(this.chkDemo);
            this.pnlRight.Controls.Add(this.chkPicEach);
            this.pnlRight.Controls.Add(this.chkPicture);
            this.pnlRight.Controls.Add(this.btnSetup);
            this.pnlRight.Controls.Add(this.chkDrawNum);
            this.pnlRight.Controls.Add(this.groupBox1);
            this.pnlRight.Controls.Add(this.btnRandom);
            this.pnlRight.Controls.Add(this.btnReset);
            this.pnlRight.Controls.Add(this.btnUndo);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(631, 39);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(163, 404);
            this.pnlRight.TabIndex = 1;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.ForeColor = System.Drawing.Color.White;
            this.chkSound.Location = new System.Drawing.Point(48, 329);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(55, 16);
            this.chkSound.TabIndex = 9;
            this.chkSound.Text = "Sound";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // chkDemo
            // 
            this.chkDemo.AutoSize = true;
            this.chkDemo.ForeColor = System.Drawing.Color.White;
            this.chkDemo.Location = new System.Drawing.Point(48, 349);
            this.chkDemo.Name = "chkDemo";
            this.chkDemo.Size = new System.Drawing.Size(53, 16);
            this.chkDemo.TabIndex = 8;
            this.chkDemo.Text = "Demo";
            this.chkDemo.UseVisualStyleBackColor = true;
            this.chkDemo.CheckedChanged += new System.EventHandler(this.chkDemo_CheckedChanged);
            // 
            // chkPicEach
            // 
            this.chkPicEach.AutoSize = true;
            this.chkPicEach.Enabled = false;
            this.chkPicEach.ForeColor = System.Drawing.Color.White;
            this.chkPicEach.Location = new System.Drawing.Point(62, 308);
            this.chkPicEach.Name = "chkPicEach";
            this.chkPicEach.Size = new System.Drawing.Size(49, 16);
            this.chkPicEach.TabIndex = 7;
            this.chkPicEach.Text = "Each";
            this.chkPicEach.UseVisualStyleBackColor = true;
            this.chkPicEach.CheckedChanged += new System.EventHandler(this.chkPicEach_CheckedChanged);
            // 
            // chkPicture
            // 
            this.chkPicture.AutoSize = true;
            this.chkPicture.ForeColor = System.Drawing.Color.White;
            this.chkPicture.Location = new System.Drawing.Point(48, 286);
            this.chkPicture.Name = "chkPicture";
            this.chkPicture.Size = new System.Drawing.Size(60, 16);
            this.chkPicture.TabIndex = 6;
            this.chkPicture.Text = "Picture";
            this.chkPicture.UseVisualStyleBackColor = true;
            this.chkPicture.CheckedChanged += new System.EventHandler(this.chkPicture_CheckedChanged);
            // 
            // btnSetup
            // 
            this.btnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetup.Location = new System.Drawing.Point(45, 375);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(70, 29);
            this.btnSetup.TabIndex = 5;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // chkDrawNum
            // 
            this.chkDrawNum.AutoSize = true;
            this.chkDrawNum.ForeColor = System.Drawing.Color.White;
            this.chkDrawNum.Location = new System.Drawing.Point(48, 264);
            this.chkDrawNum.Name = "chkDrawNum";
            this.chkDrawNum.Size = new System.Drawing.Size(63, 16);
            this.chkDrawNum.TabIndex = 4;
            this.chkDrawNum.Text = "Number";
            this.chkDrawNum.UseVisualStyleBackColor = true;
            this.chkDrawNum.CheckedChanged += new System.EventHandler(this.chkDrawNum_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoX5);
            this.groupBox1.Controls.Add(this.rdoX4);
            this.groupBox1.Controls.Add(this.rdoX3);
            this.groupBox1.Controls.Add(this.rdoX2);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(20, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(126, 83);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cube Size";
            // 
            // rdoX5
            // 
            this.rdoX5.AutoSize = true;
            this.rdoX5.Location = new System.Drawing.Point(68, 50);
            this.rdoX5.Name = "rdoX5";
            this.rdoX5.Size = new System.Drawing.Size(35, 16);
            this.rdoX5.TabIndex = 3;
            this.rdoX5.TabStop = true;
            this.rdoX5.Text = "x5";
            this.rdoX5.UseVisualStyleBackColor = true;
            this.rdoX5.CheckedChanged += new System.EventHandler(this.rdoX2_CheckedChanged);
            // 
            // rdoX4
            // 
            this.rdoX4.AutoSize = true;
            this.rdoX4.Location = new System.Drawing.Point(24, 50);
            this.rdoX4.Name = "rdoX4";
            this.rdoX4.Size = new System.Drawing.Size(35, 16);
            this.rdoX4.TabIndex = 2;
            this.rdoX4.TabStop = true;
            this.rdoX4.Text = "x4";
            this.rdoX4.UseVisualStyleBackColor = true;
            this.rdoX4.CheckedChanged += new System.EventHandler(this.rdoX2_CheckedChanged);
            // 
            // rdoX3
            // 
            this.rdoX3.AutoSize = true;
            this.rdoX3.Checked = true;
            this.rdoX3.Location = new System.Drawing.Point(69, 18);
            this.rdoX3.Name = "rdoX3";
            this.rdoX3.Size = new System.Drawing.Size(35, 16);
            this.rdoX3.TabIndex = 1;
            this.rdoX3.TabStop = true;
            this.rdoX3.Text = "x3";
            this.rdoX3.UseVisualStyleBackColor = true;
            this.rdoX3.CheckedChanged += new System.EventHandler(this.rdoX2_CheckedChanged);
            // 
            // rdoX2
            // 
            this.rdoX2.AutoSize = true;
            this.rdoX2.Location = new System.Drawing.Point(25, 18);
            this.rdoX2.Name = "rdoX2";
            this.rdoX2.Size = new System.Drawing.Size(35, 16);
            this.rdoX2.TabIndex = 0;
            this.rdoX2.TabStop = true;
            this.rdoX2.Text = "x2";
            this.rdoX2.UseVisualStyleBackColor = true;
            this.rdoX2.CheckedChanged += new System.EventHandler(this.rdoX2_CheckedChanged);
            // 
            // btnRandom
            // 
            this.btnRandom.Location = new System.Drawing.Point(45, 124);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(70, 29);
            this.btnRandom.TabIndex = 2;
            this.btnRandom.Text = "Random";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(45, 222);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(70, 29);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(45, 171);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(70, 29);
            this.btnUndo.TabIndex = 0;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.picExit);
            this.pnlTop.Controls.Add(this.picTop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(794, 39);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.Resize += new System.EventHandler(this.pnlTop_Resize);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Black;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(28, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(22, 12);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "iQv";
            // 
            // picExit
            // 
            this.picExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picExit.Location = new System.Drawing.Point(659, 7);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(96, 26);
            this.picExit.TabIndex = 1;
            this.picExit.TabStop = false;
            // 
            // picTop
            // 
            this.picTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTop.Location = new System.Drawing.Point(0, 0);
            this.picTop.Name = "picTop";
            this.picTop.Size = new System.Drawing.Size(794, 39);
            this.picTop.TabIndex = 0;
            this.picTop.TabStop = false;
            this.picTop.DoubleClick += new System.EventHandler(this.picTop_DoubleClick);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pnlBottom.Controls.Add(this.picBottom);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 443);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(794, 39);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Resize += new System.EventHandler(this.pnlTop_Resize);
            // 
            // picBottom
            // 
            this.picBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBottom.Location = new System.Drawing.Point(0, 0);
            this.picBottom.Name = "picBottom";
            this.picBottom.Size = new System.Drawing.Size(794, 39);
            this.picBottom.TabIndex = 1;
            this.picBottom.TabStop = false;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 482);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "iQv";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBottom)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
