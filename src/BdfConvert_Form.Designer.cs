namespace PriroDex
{
    partial class BdfConvert_Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_BdfPath = new System.Windows.Forms.TextBox();
            this.button_OpenBdf = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_BinPath = new System.Windows.Forms.TextBox();
            this.button_SaveBin = new System.Windows.Forms.Button();
            this.button_Convert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "BDF文件：";
            // 
            // textBox_BdfPath
            // 
            this.textBox_BdfPath.Location = new System.Drawing.Point(100, 20);
            this.textBox_BdfPath.Name = "textBox_BdfPath";
            this.textBox_BdfPath.Size = new System.Drawing.Size(300, 23);
            this.textBox_BdfPath.TabIndex = 1;
            // 
            // button_OpenBdf
            // 
            this.button_OpenBdf.Location = new System.Drawing.Point(410, 20);
            this.button_OpenBdf.Name = "button_OpenBdf";
            this.button_OpenBdf.Size = new System.Drawing.Size(92, 23);
            this.button_OpenBdf.TabIndex = 2;
            this.button_OpenBdf.Text = "选择";
            this.button_OpenBdf.UseVisualStyleBackColor = true;
            this.button_OpenBdf.Click += new System.EventHandler(this.button_OpenBdf_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "输出文件：";
            // 
            // textBox_BinPath
            // 
            this.textBox_BinPath.Location = new System.Drawing.Point(100, 55);
            this.textBox_BinPath.Name = "textBox_BinPath";
            this.textBox_BinPath.Size = new System.Drawing.Size(300, 23);
            this.textBox_BinPath.TabIndex = 4;
            // 
            // button_SaveBin
            // 
            this.button_SaveBin.Location = new System.Drawing.Point(410, 55);
            this.button_SaveBin.Name = "button_SaveBin";
            this.button_SaveBin.Size = new System.Drawing.Size(92, 23);
            this.button_SaveBin.TabIndex = 5;
            this.button_SaveBin.Text = "选择";
            this.button_SaveBin.UseVisualStyleBackColor = true;
            this.button_SaveBin.Click += new System.EventHandler(this.button_SaveBin_Click);
            // 
            // button_Convert
            // 
            this.button_Convert.Location = new System.Drawing.Point(410, 95);
            this.button_Convert.Name = "button_Convert";
            this.button_Convert.Size = new System.Drawing.Size(92, 23);
            this.button_Convert.TabIndex = 6;
            this.button_Convert.Text = "转换";
            this.button_Convert.UseVisualStyleBackColor = true;
            this.button_Convert.Click += new System.EventHandler(this.button_Convert_Click);
            // 
            // BdfConvert_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(520, 135);
            this.Controls.Add(this.button_Convert);
            this.Controls.Add(this.button_SaveBin);
            this.Controls.Add(this.textBox_BinPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_OpenBdf);
            this.Controls.Add(this.textBox_BdfPath);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BdfConvert_Form";
            this.ShowInTaskbar = false;
            this.Text = "BDF转换";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_BdfPath;
        private System.Windows.Forms.Button button_OpenBdf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_BinPath;
        private System.Windows.Forms.Button button_SaveBin;
        private System.Windows.Forms.Button button_Convert;
    }
}
