namespace PriroDex
{
    partial class SettingA2_Form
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_Color0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Color1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Color2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Color3 = new System.Windows.Forms.NumericUpDown();
            this.comboBox_Level = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color3)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "灰度0：";
            // 
            // numericUpDown_Color0
            // 
            this.numericUpDown_Color0.Location = new System.Drawing.Point(110, 20);
            this.numericUpDown_Color0.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Color0.Name = "numericUpDown_Color0";
            this.numericUpDown_Color0.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_Color0.TabIndex = 1;
            this.numericUpDown_Color0.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "灰度1：";
            // 
            // numericUpDown_Color1
            // 
            this.numericUpDown_Color1.Location = new System.Drawing.Point(110, 52);
            this.numericUpDown_Color1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Color1.Name = "numericUpDown_Color1";
            this.numericUpDown_Color1.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_Color1.TabIndex = 3;
            this.numericUpDown_Color1.Value = new decimal(new int[] {
            85,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "灰度2：";
            // 
            // numericUpDown_Color2
            // 
            this.numericUpDown_Color2.Location = new System.Drawing.Point(110, 84);
            this.numericUpDown_Color2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Color2.Name = "numericUpDown_Color2";
            this.numericUpDown_Color2.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_Color2.TabIndex = 5;
            this.numericUpDown_Color2.Value = new decimal(new int[] {
            170,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "灰度3：";
            // 
            // numericUpDown_Color3
            // 
            this.numericUpDown_Color3.Location = new System.Drawing.Point(110, 116);
            this.numericUpDown_Color3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_Color3.Name = "numericUpDown_Color3";
            this.numericUpDown_Color3.Size = new System.Drawing.Size(80, 23);
            this.numericUpDown_Color3.TabIndex = 7;
            this.numericUpDown_Color3.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "渲染等级：";
            // 
            // comboBox_Level
            // 
            this.comboBox_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Level.FormattingEnabled = true;
            this.comboBox_Level.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_Level.Location = new System.Drawing.Point(110, 148);
            this.comboBox_Level.Name = "comboBox_Level";
            this.comboBox_Level.Size = new System.Drawing.Size(80, 22);
            this.comboBox_Level.TabIndex = 9;
            // 
            // SettingA2_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(220, 190);
            this.Controls.Add(this.comboBox_Level);
            this.Controls.Add(this.numericUpDown_Color3);
            this.Controls.Add(this.numericUpDown_Color2);
            this.Controls.Add(this.numericUpDown_Color1);
            this.Controls.Add(this.numericUpDown_Color0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingA2_Form";
            this.ShowInTaskbar = false;
            this.Text = "设置A2参数";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingA2_Form_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Color3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_Color0;
        private System.Windows.Forms.NumericUpDown numericUpDown_Color1;
        private System.Windows.Forms.NumericUpDown numericUpDown_Color2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Color3;
        private System.Windows.Forms.ComboBox comboBox_Level;
    }
}
