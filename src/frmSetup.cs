/*
 * Dialog that gathers six face image paths and one folder path, and previews each face. The
 * constructor copies the designer controls into parallel arrays indexed 0 to 6, so later code can
 * handle every slot by index. When the form loads, each face gets a bitmap from its path, or a
 * solid square in its box's back colour when the path is empty. A browse click replaces one face's
 * bitmap. Slot 6 has a path box but no picture box, so the arrays are public and btnOK and
 * btnCancel only set the DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriVel
{
    /// <summary>
    /// 画像を管理する
    /// </summary>
    public partial class frmSetup : Form
    {
        //各面のファイルパス
        public string[] FaceImagePath = new string[7];
        
        //ファイル選択ボタン
        public Button[] btnRefs = new Button[7];

        //ファイルパス
        public TextBox[] txtPaths = new TextBox[7];

        //各面画像
        public PictureBox[] picFaces = new PictureBox[7];

        //各面のビットマップ
        public Bitmap[] bmpFaces = new Bitmap[7];

        /// <summary>
        /// Slot of the most recent browse click, read from the clicked button's name.
        /// </summary>
        private int Index;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSetup()
        {
            InitializeComponent();

            //まとめて処理する都合上配列でまとめる
            btnRefs[0] = btnRef0;
            btnRefs[1] = btnRef1;
            btnRefs[2] = btnRef2;
            btnRefs[3] = btnRef3;
            btnRefs[4] = btnRef4;
            btnRefs[5] = btnRef5;
            btnRefs[6] = btnRef6;

            txtPaths[0] = txtPath0;
            txtPaths[1] = txtPath1;
            txtPaths[2] = txtPath2;
            txtPaths[3] = txtPath3;
            txtPaths[4] = txtPath4;
            txtPaths[5] = txtPath5;
            txtPaths[6] = txtPath6;

            picFaces[0] = picFace0;
            picFaces[1] = picFace1;
            picFaces[2] = picFace2;
            picFaces[3] = picFace3;
            picFaces[4] = picFace4;
            // picFaces[6] stays null, and CreateBaseBmp's null checks skip the folder slot because
            // of this.
            picFaces[5] = picFace5;
        }

        /// <summary>
        /// 指定されてない画像のビットマップ作成とPictureBoxへの描画
        /// </summary>
        private void CreateBaseBmp()
        {
            //各面
            for (int ii = 0; ii < txtPaths.Length; ii++)
            {
                //空だったら面色で塗りつぶし
                if (string.IsNullOrEmpty(txtPaths[ii].Text))
                {
                    if (picFaces[ii] != null)
                    {
                        //画像の表示
                        bmpFaces[ii] = new Bitmap(100, 100);
                        Graphics g;
                        g = Graphics.FromImage(bmpFaces[ii]);
                        // Gives a 100x100 square in the box colour, for example red for face 0,
                        // which StretchImage scales to fit the box.
                        g.Clear(picFaces[ii].BackColor);
                        g.Dispose();
                    }
                }
                else
                {
                    if (picFaces[ii] != null)
                    {
                        // A saved path that no longer loads keeps its text and leaves the box in its colour.
                        try
                        {
                            bmpFaces[ii] = new Bitmap(txtPaths[ii].Text);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                if (picFaces[ii] != null)
                {
                    // The result may be null if the load failed on first show.
                    picFaces[ii].Image = bmpFaces[ii];
                }
            }
        }

        /// <summary>
        /// テクスチャ画像参照　ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRef0_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "*.bmp;*.jpg;*png|*.bmp;*.jpg;*png|*.*|*.*";

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // "btnRef" is six characters long, so character 6 is the digit, for example "btnRef3"
            // gives 3; this only works for single-digit names.
            Index = System.Convert.ToInt32(((Button)sender).Name.Substring(6, 1));

            // The path is shown even if loading it fails below.
            txtPaths[Index].Text = openFileDialog1.FileName;

            try
            {
                Bitmap old = bmpFaces[Index];
                bmpFaces[Index] = new Bitmap(openFileDialog1.FileName);

                picFaces[Index].Image = bmpFaces[Index];
                // The old bitmap is freed only after the box shows the new one, so the box never
                // holds a disposed image.
                if (old != null)
                {
                    old.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        private void frmSetup_Load(object sender, EventArgs e)
        {
            CreateBaseBmp();
        }

        private void btnRef6_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the path text is kept; no bitmap is made for slot 6.
                txtPath6.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
