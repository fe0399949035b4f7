namespace VisuOutils
{
    partial class FrmAjusteSinusAmorti
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btMM1 = new System.Windows.Forms.Button();
            this.btM1 = new System.Windows.Forms.Button();
            this.btPP1 = new System.Windows.Forms.Button();
            this.btP1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btPP2 = new System.Windows.Forms.Button();
            this.btP2 = new System.Windows.Forms.Button();
            this.btM2 = new System.Windows.Forms.Button();
            this.btMM2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.btPP4 = new System.Windows.Forms.Button();
            this.btP4 = new System.Windows.Forms.Button();
            this.btM4 = new System.Windows.Forms.Button();
            this.btMM4 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.btPP3 = new System.Windows.Forms.Button();
            this.btP3 = new System.Windows.Forms.Button();
            this.btM3 = new System.Windows.Forms.Button();
            this.btMM3 = new System.Windows.Forms.Button();
            this.txtFormule = new System.Windows.Forms.TextBox();
            this.lblFormule = new System.Windows.Forms.Label();
            this.BtCLOSE = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.btPP5 = new System.Windows.Forms.Button();
            this.btP5 = new System.Windows.Forms.Button();
            this.btM5 = new System.Windows.Forms.Button();
            this.btMM5 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btMM1
            // 
            this.btMM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btMM1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btMM1.Location = new System.Drawing.Point(50, 28);
            this.btMM1.Name = "btMM1";
            this.btMM1.Size = new System.Drawing.Size(30, 23);
            this.btMM1.TabIndex = 0;
            this.btMM1.Text = "<<";
            this.btMM1.UseVisualStyleBackColor = true;
            this.btMM1.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btM1
            // 
            this.btM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btM1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btM1.Location = new System.Drawing.Point(79, 28);
            this.btM1.Name = "btM1";
            this.btM1.Size = new System.Drawing.Size(30, 23);
            this.btM1.TabIndex = 1;
            this.btM1.Text = "<";
            this.btM1.UseVisualStyleBackColor = true;
            this.btM1.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btPP1
            // 
            this.btPP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPP1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btPP1.Location = new System.Drawing.Point(193, 28);
            this.btPP1.Name = "btPP1";
            this.btPP1.Size = new System.Drawing.Size(30, 23);
            this.btPP1.TabIndex = 3;
            this.btPP1.Text = ">>";
            this.btPP1.UseVisualStyleBackColor = true;
            this.btPP1.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btP1
            // 
            this.btP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btP1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btP1.Location = new System.Drawing.Point(164, 28);
            this.btP1.Name = "btP1";
            this.btP1.Size = new System.Drawing.Size(30, 23);
            this.btP1.TabIndex = 2;
            this.btP1.Text = ">";
            this.btP1.UseVisualStyleBackColor = true;
            this.btP1.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(110, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(53, 20);
            this.textBox1.TabIndex = 4;
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "label2";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(110, 52);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(53, 20);
            this.textBox2.TabIndex = 10;
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // btPP2
            // 
            this.btPP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPP2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btPP2.Location = new System.Drawing.Point(193, 51);
            this.btPP2.Name = "btPP2";
            this.btPP2.Size = new System.Drawing.Size(30, 23);
            this.btPP2.TabIndex = 9;
            this.btPP2.Text = ">>";
            this.btPP2.UseVisualStyleBackColor = true;
            this.btPP2.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btP2
            // 
            this.btP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btP2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btP2.Location = new System.Drawing.Point(164, 51);
            this.btP2.Name = "btP2";
            this.btP2.Size = new System.Drawing.Size(30, 23);
            this.btP2.TabIndex = 8;
            this.btP2.Text = ">";
            this.btP2.UseVisualStyleBackColor = true;
            this.btP2.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btM2
            // 
            this.btM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btM2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btM2.Location = new System.Drawing.Point(79, 51);
            this.btM2.Name = "btM2";
            this.btM2.Size = new System.Drawing.Size(30, 23);
            this.btM2.TabIndex = 7;
            this.btM2.Text = "<";
            this.btM2.UseVisualStyleBackColor = true;
            this.btM2.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btMM2
            // 
            this.btMM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btMM2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btMM2.Location = new System.Drawing.Point(50, 51);
            this.btMM2.Name = "btMM2";
            this.btMM2.Size = new System.Drawing.Size(30, 23);
            this.btMM2.TabIndex = 6;
            this.btMM2.Text = "<<";
            this.btMM2.UseVisualStyleBackColor = true;
            this.btMM2.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "label3";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(111, 98);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(53, 20);
            this.textBox4.TabIndex = 22;
            this.textBox4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // btPP4
            // 
            this.btPP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPP4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btPP4.Location = new System.Drawing.Point(194, 97);
            this.btPP4.Name = "btPP4";
            this.btPP4.Size = new System.Drawing.Size(30, 23);
            this.btPP4.TabIndex = 21;
            this.btPP4.Text = ">>";
            this.btPP4.UseVisualStyleBackColor = true;
            this.btPP4.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btP4
            // 
            this.btP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btP4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btP4.Location = new System.Drawing.Point(165, 97);
            this.btP4.Name = "btP4";
            this.btP4.Size = new System.Drawing.Size(30, 23);
            this.btP4.TabIndex = 20;
            this.btP4.Text = ">";
            this.btP4.UseVisualStyleBackColor = true;
            this.btP4.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btM4
            // 
            this.btM4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btM4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btM4.Location = new System.Drawing.Point(80, 97);
            this.btM4.Name = "btM4";
            this.btM4.Size = new System.Drawing.Size(30, 23);
            this.btM4.TabIndex = 19;
            this.btM4.Text = "<";
            this.btM4.UseVisualStyleBackColor = true;
            this.btM4.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btMM4
            // 
            this.btMM4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btMM4.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btMM4.Location = new System.Drawing.Point(51, 97);
            this.btMM4.Name = "btMM4";
            this.btMM4.Size = new System.Drawing.Size(30, 23);
            this.btMM4.TabIndex = 18;
            this.btMM4.Text = "<<";
            this.btMM4.UseVisualStyleBackColor = true;
            this.btMM4.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "label4";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(111, 75);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(53, 20);
            this.textBox3.TabIndex = 16;
            this.textBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // btPP3
            // 
            this.btPP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPP3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btPP3.Location = new System.Drawing.Point(194, 74);
            this.btPP3.Name = "btPP3";
            this.btPP3.Size = new System.Drawing.Size(30, 23);
            this.btPP3.TabIndex = 15;
            this.btPP3.Text = ">>";
            this.btPP3.UseVisualStyleBackColor = true;
            this.btPP3.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btP3
            // 
            this.btP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btP3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btP3.Location = new System.Drawing.Point(165, 74);
            this.btP3.Name = "btP3";
            this.btP3.Size = new System.Drawing.Size(30, 23);
            this.btP3.TabIndex = 14;
            this.btP3.Text = ">";
            this.btP3.UseVisualStyleBackColor = true;
            this.btP3.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btM3
            // 
            this.btM3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btM3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btM3.Location = new System.Drawing.Point(80, 74);
            this.btM3.Name = "btM3";
            this.btM3.Size = new System.Drawing.Size(30, 23);
            this.btM3.TabIndex = 13;
            this.btM3.Text = "<";
            this.btM3.UseVisualStyleBackColor = true;
            this.btM3.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btMM3
            // 
            this.btMM3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btMM3.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btMM3.Location = new System.Drawing.Point(51, 74);
            this.btMM3.Name = "btMM3";
            this.btMM3.Size = new System.Drawing.Size(30, 23);
            this.btMM3.TabIndex = 12;
            this.btMM3.Text = "<<";
            this.btMM3.UseVisualStyleBackColor = true;
            this.btMM3.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // txtFormule
            // 
            this.txtFormule.BackColor = System.Drawing.Color.LightYellow;
            this.txtFormule.Location = new System.Drawing.Point(37, 3);
            this.txtFormule.Name = "txtFormule";
            this.txtFormule.ReadOnly = true;
            this.txtFormule.Size = new System.Drawing.Size(186, 20);
            this.txtFormule.TabIndex = 24;
            // 
            // lblFormule
            // 
            this.lblFormule.AutoSize = true;
            this.lblFormule.Location = new System.Drawing.Point(10, 6);
            this.lblFormule.Name = "lblFormule";
            this.lblFormule.Size = new System.Drawing.Size(21, 13);
            this.lblFormule.TabIndex = 25;
            this.lblFormule.Text = "y =";
            // 
            // BtCLOSE
            // 
            this.BtCLOSE.Location = new System.Drawing.Point(77, 154);
            this.BtCLOSE.Name = "BtCLOSE";
            this.BtCLOSE.Size = new System.Drawing.Size(86, 22);
            this.BtCLOSE.TabIndex = 26;
            this.BtCLOSE.Text = "FERMER";
            this.BtCLOSE.UseVisualStyleBackColor = true;
            this.BtCLOSE.Click += new System.EventHandler(this.BtCLOSE_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "label3";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(110, 122);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(53, 20);
            this.textBox5.TabIndex = 31;
            this.textBox5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // btPP5
            // 
            this.btPP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btPP5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btPP5.Location = new System.Drawing.Point(193, 121);
            this.btPP5.Name = "btPP5";
            this.btPP5.Size = new System.Drawing.Size(30, 23);
            this.btPP5.TabIndex = 30;
            this.btPP5.Text = ">>";
            this.btPP5.UseVisualStyleBackColor = true;
            this.btPP5.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btP5
            // 
            this.btP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btP5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btP5.Location = new System.Drawing.Point(164, 121);
            this.btP5.Name = "btP5";
            this.btP5.Size = new System.Drawing.Size(30, 23);
            this.btP5.TabIndex = 29;
            this.btP5.Text = ">";
            this.btP5.UseVisualStyleBackColor = true;
            this.btP5.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btM5
            // 
            this.btM5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btM5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btM5.Location = new System.Drawing.Point(79, 121);
            this.btM5.Name = "btM5";
            this.btM5.Size = new System.Drawing.Size(30, 23);
            this.btM5.TabIndex = 28;
            this.btM5.Text = "<";
            this.btM5.UseVisualStyleBackColor = true;
            this.btM5.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // btMM5
            // 
            this.btMM5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btMM5.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btMM5.Location = new System.Drawing.Point(50, 121);
            this.btMM5.Name = "btMM5";
            this.btMM5.Size = new System.Drawing.Size(30, 23);
            this.btMM5.TabIndex = 27;
            this.btMM5.Text = "<<";
            this.btMM5.UseVisualStyleBackColor = true;
            this.btMM5.Click += new System.EventHandler(this.btMM1_Click);
            // 
            // FrmAjusteSinusAmorti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 188);
            this.ControlBox = false;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.btPP5);
            this.Controls.Add(this.btP5);
            this.Controls.Add(this.btM5);
            this.Controls.Add(this.btMM5);
            this.Controls.Add(this.BtCLOSE);
            this.Controls.Add(this.lblFormule);
            this.Controls.Add(this.txtFormule);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.btPP4);
            this.Controls.Add(this.btP4);
            this.Controls.Add(this.btM4);
            this.Controls.Add(this.btMM4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.btPP3);
            this.Controls.Add(this.btP3);
            this.Controls.Add(this.btM3);
            this.Controls.Add(this.btMM3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btPP2);
            this.Controls.Add(this.btP2);
            this.Controls.Add(this.btM2);
            this.Controls.Add(this.btMM2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btPP1);
            this.Controls.Add(this.btP1);
            this.Controls.Add(this.btM1);
            this.Controls.Add(this.btMM1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAjusteSinusAmorti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajustement ...";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmAjusteSinusAmorti_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btMM1;
        private System.Windows.Forms.Button btM1;
        private System.Windows.Forms.Button btPP1;
        private System.Windows.Forms.Button btP1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btPP2;
        private System.Windows.Forms.Button btP2;
        private System.Windows.Forms.Button btM2;
        private System.Windows.Forms.Button btMM2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button btPP4;
        private System.Windows.Forms.Button btP4;
        private System.Windows.Forms.Button btM4;
        private System.Windows.Forms.Button btMM4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button btPP3;
        private System.Windows.Forms.Button btP3;
        private System.Windows.Forms.Button btM3;
        private System.Windows.Forms.Button btMM3;
        private System.Windows.Forms.TextBox txtFormule;
        private System.Windows.Forms.Label lblFormule;
        private System.Windows.Forms.Button BtCLOSE;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button btPP5;
        private System.Windows.Forms.Button btP5;
        private System.Windows.Forms.Button btM5;
        private System.Windows.Forms.Button btMM5;
    }
}
