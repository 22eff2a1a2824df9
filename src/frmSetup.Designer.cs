namespace PelriVel
{
    partial class frmSetup
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpFace = new System.Windows.Forms.GroupBox();
            this.btnRef5 = new System.Windows.Forms.Button();
            this.txtPath5 = new System.Windows.Forms.TextBox();
            this.btnRef4 = new System.Windows.Forms.Button();
            this.txtPath4 = new System.Windows.Forms.TextBox();
            this.btnRef3 = new System.Windows.Forms.Button();
            this.txtPath3 = new System.Windows.Forms.TextBox();
            this.btnRef2 = new System.Windows.Forms.Button();
            this.txtPath2 = new System.Windows.Forms.TextBox();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.txtPath1 = new System.Windows.Forms.TextBox();
            this.btnRef0 = new System.Windows.Forms.Button();
            this.txtPath0 = new System.Windows.Forms.TextBox();
            this.picFace5 = new System.Windows.Forms.PictureBox();
            this.picFace4 = new System.Windows.Forms.PictureBox();
            this.picFace3 = new System.Windows.Forms.PictureBox();
            this.picFace2 = new System.Windows.Forms.PictureBox();
            this.picFace1 = new System.Windows.Forms.PictureBox();
            this.picFace0 = new System.Windows.Forms.PictureBox();
            this.grpEachCube = new System.Windows.Forms.GroupBox();
            this.btnRef6 = new System.Windows.Forms.Button();
            this.txtPath6 = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.grpFace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFace5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace0)).BeginInit();
            this.grpEachCube.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpFace);
            this.groupBox1.Controls.Add(this.grpEachCube);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(626, 518);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "grpFaceImage";
            // 
            // grpFace
            // 
            this.grpFace.Controls.Add(this.btnRef5);
            this.grpFace.Controls.Add(this.txtPath5);
            this.grpFace.Controls.Add(this.btnRef4);
            this.grpFace.Controls.Add(this.txtPath4);
            this.grpFace.Controls.Add(this.btnRef3);
            this.grpFace.Controls.Add(this.txtPath3);
            this.grpFace.Controls.Add(this.btnRef2);
            this.grpFace.Controls.Add(this.txtPath2);
            this.grpFace.Controls.Add(this.btnRef1);
            this.grpFace.Controls.Add(this.txtPath1);
            this.grpFace.Controls.Add(this.btnRef0);
            this.grpFace.Controls.Add(this.txtPath0);
            this.grpFace.Controls.Add(this.picFace5);
            this.grpFace.Controls.Add(this.picFace4);
            this.grpFace.Controls.Add(this.picFace3);
            this.grpFace.Controls.Add(this.picFace2);
            this.grpFace.Controls.Add(this.picFace1);
            this.grpFace.Controls.Add(this.picFace0);
            this.grpFace.Location = new System.Drawing.Point(31, 125);
            this.grpFace.Name = "grpFace";
            this.grpFace.Size = new System.Drawing.Size(571, 371);
            this.grpFace.TabIndex = 3;
            this.grpFace.TabStop = false;
            this.grpFace.Text = "Face(300px * 300px)";
            // 
            // btnRef5
            // 
            this.btnRef5.Location = new System.Drawing.Point(523, 324);
            this.btnRef5.Name = "btnRef5";
            this.btnRef5.Size = new System.Drawing.Size(38, 20);
            this.btnRef5.TabIndex = 17;
            this.btnRef5.Text = "...";
            this.btnRef5.UseVisualStyleBackColor = true;
            this.btnRef5.Click += new System.EventHandler(this.btnRef0_Click);
            // 
            // txtPath5
            // 
            this.txtPath5.Location = new System.Drawing.Point(79, 326);
            this.txtPath5.Name = "txtPath5";
            this.txtPath5.Size = new System.Drawing.Size(436, 19);
            this.txtPath5.TabIndex = 16;
            // 
            // btnRef4
            // 
            this.btnRef4.Location = new System.Drawing.Point(523, 266);
            this.btnRef4.Name = "btnRef4";
            this.btnRef4.Size = new System.Drawing.Size(38, 20);
            this.btnRef4.TabIndex = 15;
            this.btnRef4.Text = "...";
            this.btnRef4.UseVisualStyleBackColor = true;
            this.btnRef4.Click += new System.EventHandler(this.btnRef0_Click);
            // 
            // txtPath4
            // 
            this.txtPath4.Location = new System.Drawing.Point(79, 268);
            this.txtPath4.Name = "txtPath4";
            this.txtPath4.Size = new System.Drawing.Size(436, 19);
            this.txtPath4.TabIndex = 14;
            // 
            // btnRef3
            // 
            this.btnRef3.Location = new System.Drawing.Point(523, 208);
            this.btnRef3.Name = "btnRef3";
            this.btnRef3.Size = new System.Drawing.Size(38, 20);
            this.btnRef3.TabIndex = 13;
            this.btnRef3.Text = "...";
            this.btnRef3.UseVisualStyleBackColor = true;
            this.btnRef3.Click += new System.EventHandler(this.btnRef0_Click);
            // 
            // txtPath3
            // 
            this.txtPath3.Location = new System.Drawing.Point(79, 210);
            this.txtPath3.Name = "txtPath3";
            this.txtPath3.Size = new System.Drawing.Size(436, 19);
            this.txtPath3.TabIndex = 12;
            // 
            // btnRef2
            // 
            this.btnRef2.Location = new System.Drawing.Point(523, 150);
            this.btnRef2.Name = "btnRef2";
            this.btnRef2.Size = new System.Drawing.Size(38, 20);
            this.btnRef2.TabIndex = 11;
            this.btnRef2.Text = "...";
            this.btnRef2.UseVisualStyleBackColor = true;
            this.btnRef2.Click += new System.EventHandler(this.btnRef0_Click);
            // 
            // txtPath2
            // 
            this.txtPath2.Location = new System.Drawing.Point(79, 152);
            this.txtPath2.Name = "txtPath2";
            this.txtPath2.Size = new System.Drawing.Size(436, 19);
            this.txtPath2.TabIndex = 10;
            // 
            // btnRef1
            // 
            this.btnRef1.Location = new System.Drawing.Point(523, 92);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(38, 20);
            this.btnRef1.TabIndex = 9;
            this.btnRef1.Text = "...";
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef0_Click);
            // 
            // txtPath1
            // 
            this.txtPath1.Location = new System.Drawing.Point(79, 94);
            this.txtPath1.Name = "txtPath1";
            this.txtPath1.Size = new System.Drawing.Size(436, 19);
            this.txtPath1.TabIndex = 8;
            // 
            // btnRef0
            // 
            this.btnRef0.Location = new System.Drawing.Point(523, 34);
            this.btnRef0.Name = "btnRef0";
            this.btnRef0.Size = new System.Drawing.Size(38, 20);
            this.btnRef0.TabIndex = 7;
            this.btnRef0.Text = "...";
            this.btnRef0.UseVisualStyleBackColor = true;
            this.btnRef0.Click += new System.EventHandler(this.btnRef0_Click);
            // 
            // txtPath0
            // 
            this.txtPath0.Location = new System.Drawing.Point(79, 36);
            this.txtPath0.Name = "txtPath0";
            this.txtPath0.Size = new System.Drawing.Size(436, 19);
            this.txtPath0.TabIndex = 6;
            // 
            // picFace5
            // 
            this.picFace5.BackColor = System.Drawing.Color.White;
            this.picFace5.Location = new System.Drawing.Point(15, 308);
            this.picFace5.Name = "picFace5";
            this.picFace5.Size = new System.Drawing.Size(58, 52);
            this.picFace5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace5.TabIndex = 5;
            this.picFace5.TabStop = false;
            // 
            // picFace4
            // 
            this.picFace4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.picFace4.Location = new System.Drawing.Point(15, 250);
            this.picFace4.Name = "picFace4";
            this.picFace4.Size = new System.Drawing.Size(58, 52);
            this.picFace4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace4.TabIndex = 4;
            this.picFace4.TabStop = false;
            // 
            // picFace3
            // 
            this.picFace3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.picFace3.Location = new System.Drawing.Point(15, 192);
            this.picFace3.Name = "picFace3";
            this.picFace3.Size = new System.Drawing.Size(58, 52);
            this.picFace3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace3.TabIndex = 3;
            this.picFace3.TabStop = false;
            // 
            // picFace2
            // 
            this.picFace2.BackColor = System.Drawing.Color.Yellow;
            this.picFace2.Location = new System.Drawing.Point(15, 134);
            this.picFace2.Name = "picFace2";
            this.picFace2.Size = new System.Drawing.Size(58, 52);
            this.picFace2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace2.TabIndex = 2;
            this.picFace2.TabStop = false;
            // 
            // picFace1
            // 
            this.picFace1.BackColor = System.Drawing.Color.Cyan;
            this.picFace1.Location = new System.Drawing.Point(15, 76);
            this.picFace1.Name = "picFace1";
            this.picFace1.Size = new System.Drawing.Size(58, 52);
            this.picFace1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace1.TabIndex = 1;
            this.picFace1.TabStop = false;
            // 
            // picFace0
            // 
            this.picFace0.BackColor = System.Drawing.Color.Red;
            this.picFace0.Location = new System.Drawing.Point(15, 18);
            this.picFace0.Name = "picFace0";
            this.picFace0.Size = new System.Drawing.Size(58, 52);
            this.picFace0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFace0.TabIndex = 0;
            this.picFace0.TabStop = false;
            // 
            // grpEachCube
            // 
            this.grpEachCube.Controls.Add(this.btnRef6);
            this.grpEachCube.Controls.Add(this.txtPath6);
            this.grpEachCube.Location = new System.Drawing.Point(31, 18);
            this.grpEachCube.Name = "grpEachCube";
            this.grpEachCube.Size = new System.Drawing.Size(571, 91);
            this.grpEachCube.TabIndex = 2;
            this.grpEachCube.TabStop = false;
            this.grpEachCube.Text = "Folder";
            // 
            // btnRef6
            // 
            this.btnRef6.Location = new System.Drawing.Point(523, 35);
            this.btnRef6.Name = "btnRef6";
            this.btnRef6.Size = new System.Drawing.Size(38, 20);
            this.btnRef6.TabIndex = 9;
            this.btnRef6.Text = "...";
            this.btnRef6.UseVisualStyleBackColor = true;
            this.btnRef6.Click += new System.EventHandler(this.btnRef6_Click);
            // 
            // txtPath6
            // 
            this.txtPath6.Location = new System.Drawing.Point(15, 36);
            this.txtPath6.Name = "txtPath6";
            this.txtPath6.Size = new System.Drawing.Size(502, 19);
            this.txtPath6.TabIndex = 8;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(249, 551);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 29);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(334, 551);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 597);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetup";
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.frmSetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.grpFace.ResumeLayout(false);
            this.grpFace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFace5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFace0)).EndInit();
            this.grpEachCube.ResumeLayout(false);
            this.grpEachCube.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpFace;
        private System.Windows.Forms.Button btnRef5;
        private System.Windows.Forms.TextBox txtPath5;
        private System.Windows.Forms.Button btnRef4;
        private System.Windows.Forms.TextBox txtPath4;
        private System.Windows.Forms.Button btnRef3;
        private System.Windows.Forms.TextBox txtPath3;
        private System.Windows.Forms.Button btnRef2;
        private System.Windows.Forms.TextBox txtPath2;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.TextBox txtPath1;
        private System.Windows.Forms.Button btnRef0;
        private System.Windows.Forms.TextBox txtPath0;
        private System.Windows.Forms.PictureBox picFace5;
        private System.Windows.Forms.PictureBox picFace4;
        private System.Windows.Forms.PictureBox picFace3;
        private System.Windows.Forms.PictureBox picFace2;
        private System.Windows.Forms.PictureBox picFace1;
        private System.Windows.Forms.PictureBox picFace0;
        private System.Windows.Forms.GroupBox grpEachCube;
        private System.Windows.Forms.Button btnRef6;
        private System.Windows.Forms.TextBox txtPath6;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
