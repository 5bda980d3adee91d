namespace 测试程序
{
    partial class Form1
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button_Save_FontLib = new System.Windows.Forms.Button();
            this.numericUpDown_Font_Size = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_Font_text = new System.Windows.Forms.ComboBox();
            this.pictureBox_Font = new System.Windows.Forms.PictureBox();
            this.button_ShowFont = new System.Windows.Forms.Button();
            this.comboBox_CodeMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_areacode = new System.Windows.Forms.ComboBox();
            this.comboBox_bitcode = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.radioButton_User_FontLib = new System.Windows.Forms.RadioButton();
            this.radioButton_Standark_FontLib = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.Area_start = new System.Windows.Forms.ComboBox();
            this.Area_end = new System.Windows.Forms.ComboBox();
            this.clear_font = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button4 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.fnt_info = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.Start = new System.Windows.Forms.ColumnHeader();
            this.End = new System.Windows.Forms.ColumnHeader();
            this.Font_text = new System.Windows.Forms.ColumnHeader();
            this.Font_size = new System.Windows.Forms.ColumnHeader();
            this.Font_Spacing = new System.Windows.Forms.ColumnHeader();
            this.Font_Th = new System.Windows.Forms.ColumnHeader();
            this.button9 = new System.Windows.Forms.Button();
            this.checkBox_delect_dashed_line = new System.Windows.Forms.CheckBox();
            this.Save_button = new System.Windows.Forms.Button();
            this.SaveAs_button = new System.Windows.Forms.Button();
            this.Load_button = new System.Windows.Forms.Button();
            this.ReLoad_button = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.SavePath_textBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1_halt_alignment = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BdfConvert_button = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_SettingA2 = new System.Windows.Forms.ToolStripButton();
            this.Rotate_font = new System.Windows.Forms.ComboBox();
            this.numericUpDown_halt_xoffset = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.Spacing_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.button_ShowReplace = new System.Windows.Forms.Button();
            this.comboBox_Replace = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox_FontStyle = new System.Windows.Forms.ComboBox();
            this.checkBox_adv = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Font_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Font)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_halt_xoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spacing_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Save_FontLib
            // 
            this.button_Save_FontLib.BackColor = System.Drawing.SystemColors.Info;
            this.button_Save_FontLib.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.button_Save_FontLib.Location = new System.Drawing.Point(432, 542);
            this.button_Save_FontLib.Name = "button_Save_FontLib";
            this.button_Save_FontLib.Size = new System.Drawing.Size(89, 23);
            this.button_Save_FontLib.TabIndex = 12;
            this.button_Save_FontLib.Text = "导出字库";
            this.button_Save_FontLib.UseVisualStyleBackColor = false;
            this.button_Save_FontLib.Click += new System.EventHandler(this.button_Save_FontLib_Click);
            // 
            // numericUpDown_Font_Size
            // 
            this.numericUpDown_Font_Size.Location = new System.Drawing.Point(241, 59);
            this.numericUpDown_Font_Size.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_Font_Size.Name = "numericUpDown_Font_Size";
            this.numericUpDown_Font_Size.Size = new System.Drawing.Size(59, 23);
            this.numericUpDown_Font_Size.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(199, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 14);
            this.label6.TabIndex = 18;
            this.label6.Text = "字号:";
            // 
            // comboBox_Font_text
            // 
            this.comboBox_Font_text.FormattingEnabled = true;
            this.comboBox_Font_text.Location = new System.Drawing.Point(21, 60);
            this.comboBox_Font_text.Name = "comboBox_Font_text";
            this.comboBox_Font_text.Size = new System.Drawing.Size(172, 22);
            this.comboBox_Font_text.TabIndex = 22;
            // 
            // pictureBox_Font
            // 
            this.pictureBox_Font.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_Font.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Font.Location = new System.Drawing.Point(309, 60);
            this.pictureBox_Font.Name = "pictureBox_Font";
            this.pictureBox_Font.Size = new System.Drawing.Size(84, 79);
            this.pictureBox_Font.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Font.TabIndex = 24;
            this.pictureBox_Font.TabStop = false;
            // 
            // button_ShowFont
            // 
            this.button_ShowFont.BackColor = System.Drawing.SystemColors.Info;
            this.button_ShowFont.Location = new System.Drawing.Point(236, 89);
            this.button_ShowFont.Name = "button_ShowFont";
            this.button_ShowFont.Size = new System.Drawing.Size(56, 23);
            this.button_ShowFont.TabIndex = 26;
            this.button_ShowFont.Text = "预览";
            this.button_ShowFont.UseVisualStyleBackColor = false;
            this.button_ShowFont.Click += new System.EventHandler(this.button_ShowFont_Click);
            // 
            // comboBox_CodeMode
            // 
            this.comboBox_CodeMode.FormattingEnabled = true;
            this.comboBox_CodeMode.Items.AddRange(new object[] {
            "UTF-16BE"});
            this.comboBox_CodeMode.Location = new System.Drawing.Point(544, 502);
            this.comboBox_CodeMode.Name = "comboBox_CodeMode";
            this.comboBox_CodeMode.Size = new System.Drawing.Size(98, 22);
            this.comboBox_CodeMode.TabIndex = 33;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(455, 506);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 34;
            this.label9.Text = "字库编码：";
            // 
            // comboBox_areacode
            // 
            this.comboBox_areacode.FormattingEnabled = true;
            this.comboBox_areacode.Location = new System.Drawing.Point(67, 89);
            this.comboBox_areacode.Name = "comboBox_areacode";
            this.comboBox_areacode.Size = new System.Drawing.Size(50, 22);
            this.comboBox_areacode.TabIndex = 37;
            // 
            // comboBox_bitcode
            // 
            this.comboBox_bitcode.FormattingEnabled = true;
            this.comboBox_bitcode.Location = new System.Drawing.Point(168, 89);
            this.comboBox_bitcode.Name = "comboBox_bitcode";
            this.comboBox_bitcode.Size = new System.Drawing.Size(50, 22);
            this.comboBox_bitcode.TabIndex = 38;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 14);
            this.label11.TabIndex = 40;
            this.label11.Text = "高位:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(122, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 14);
            this.label12.TabIndex = 41;
            this.label12.Text = "低位:";
            // 
            // radioButton_User_FontLib
            // 
            this.radioButton_User_FontLib.AutoSize = true;
            this.radioButton_User_FontLib.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButton_User_FontLib.Location = new System.Drawing.Point(114, 36);
            this.radioButton_User_FontLib.Name = "radioButton_User_FontLib";
            this.radioButton_User_FontLib.Size = new System.Drawing.Size(81, 18);
            this.radioButton_User_FontLib.TabIndex = 14;
            this.radioButton_User_FontLib.TabStop = true;
            this.radioButton_User_FontLib.Text = "外部字体";
            this.radioButton_User_FontLib.UseVisualStyleBackColor = true;
            this.radioButton_User_FontLib.CheckedChanged += new System.EventHandler(this.radioButton_User_FontLib_CheckedChanged);
            // 
            // radioButton_Standark_FontLib
            // 
            this.radioButton_Standark_FontLib.AutoSize = true;
            this.radioButton_Standark_FontLib.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButton_Standark_FontLib.Location = new System.Drawing.Point(21, 36);
            this.radioButton_Standark_FontLib.Name = "radioButton_Standark_FontLib";
            this.radioButton_Standark_FontLib.Size = new System.Drawing.Size(81, 18);
            this.radioButton_Standark_FontLib.TabIndex = 42;
            this.radioButton_Standark_FontLib.TabStop = true;
            this.radioButton_Standark_FontLib.Text = "系统字体";
            this.radioButton_Standark_FontLib.UseVisualStyleBackColor = true;
            this.radioButton_Standark_FontLib.CheckedChanged += new System.EventHandler(this.radioButton_Standark_FontLib_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(23, 452);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 43;
            this.button1.Text = "加入常用汉字";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(157, 452);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(109, 23);
            this.button2.TabIndex = 44;
            this.button2.Text = "加入全部汉字";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Area_start
            // 
            this.Area_start.FormattingEnabled = true;
            this.Area_start.Location = new System.Drawing.Point(544, 396);
            this.Area_start.Name = "Area_start";
            this.Area_start.Size = new System.Drawing.Size(97, 22);
            this.Area_start.TabIndex = 46;
            this.Area_start.SelectionChangeCommitted += new System.EventHandler(this.Area_SelectionChangeCommitted);
            // 
            // Area_end
            // 
            this.Area_end.FormattingEnabled = true;
            this.Area_end.Location = new System.Drawing.Point(689, 396);
            this.Area_end.Name = "Area_end";
            this.Area_end.Size = new System.Drawing.Size(98, 22);
            this.Area_end.TabIndex = 47;
            this.Area_end.SelectionChangeCommitted += new System.EventHandler(this.Area_SelectionChangeCommitted);
            // 
            // clear_font
            // 
            this.clear_font.Location = new System.Drawing.Point(23, 495);
            this.clear_font.Name = "clear_font";
            this.clear_font.Size = new System.Drawing.Size(108, 23);
            this.clear_font.TabIndex = 48;
            this.clear_font.Text = "清空字库";
            this.clear_font.UseVisualStyleBackColor = true;
            this.clear_font.Click += new System.EventHandler(this.clear_font_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(427, 400);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 14);
            this.label1.TabIndex = 49;
            this.label1.Text = "区码范围选择：";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(157, 495);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(109, 23);
            this.button3.TabIndex = 51;
            this.button3.Text = "加载外部字库";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.progressBar1.BackColor = System.Drawing.SystemColors.Window;
            this.progressBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar1.Location = new System.Drawing.Point(527, 542);
            this.progressBar1.Maximum = 65535;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeftLayout = true;
            this.progressBar1.Size = new System.Drawing.Size(491, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 52;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(810, 396);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(92, 23);
            this.button4.TabIndex = 53;
            this.button4.Text = "加入字段";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(425, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 14);
            this.label2.TabIndex = 54;
            this.label2.Text = "当前字库信息:";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(22, 542);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(126, 23);
            this.button5.TabIndex = 56;
            this.button5.Text = "扫描字库";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // fnt_info
            // 
            this.fnt_info.Location = new System.Drawing.Point(23, 164);
            this.fnt_info.Multiline = true;
            this.fnt_info.Name = "fnt_info";
            this.fnt_info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fnt_info.Size = new System.Drawing.Size(371, 281);
            this.fnt_info.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(306, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 58;
            this.label3.Text = "预览：";
            // 
            // progressBar2
            // 
            this.progressBar2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.progressBar2.BackColor = System.Drawing.SystemColors.Window;
            this.progressBar2.Cursor = System.Windows.Forms.Cursors.Default;
            this.progressBar2.ForeColor = System.Drawing.Color.LawnGreen;
            this.progressBar2.Location = new System.Drawing.Point(166, 542);
            this.progressBar2.Maximum = 65535;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.RightToLeftLayout = true;
            this.progressBar2.Size = new System.Drawing.Size(227, 23);
            this.progressBar2.Step = 1;
            this.progressBar2.TabIndex = 59;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(285, 452);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(109, 23);
            this.button6.TabIndex = 75;
            this.button6.Text = "清除预览信息";
            this.button6.Click += new System.EventHandler(this.button6_Click_2);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(285, 495);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(109, 23);
            this.button7.TabIndex = 62;
            this.button7.Text = "加入英文数字";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(943, 502);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(74, 23);
            this.textBox1.TabIndex = 63;
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.SystemColors.Info;
            this.button8.Location = new System.Drawing.Point(840, 502);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(93, 23);
            this.button8.TabIndex = 64;
            this.button8.Text = "转换Unicode";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(674, 506);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 65;
            this.label5.Text = "抗锯齿：";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "A1",
            "A2",
            "A4",
            "A8"});
            this.comboBox1.Location = new System.Drawing.Point(737, 502);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(81, 22);
            this.comboBox1.TabIndex = 66;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(636, 471);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0, 14);
            this.label7.TabIndex = 69;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(455, 473);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 70;
            this.label8.Text = "底色阈值：";
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(544, 469);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(98, 22);
            this.comboBox2.TabIndex = 71;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Type,
            this.Start,
            this.End,
            this.Font_text,
            this.Font_size,
            this.Font_Spacing,
            this.Font_Th});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(439, 59);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(597, 266);
            this.listView1.TabIndex = 72;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            // 
            // Type
            // 
            this.Type.Text = "Type";
            this.Type.Width = 73;
            // 
            // Start
            // 
            this.Start.Text = "Start";
            this.Start.Width = 75;
            // 
            // End
            // 
            this.End.Text = "End";
            this.End.Width = 74;
            // 
            // Font_text
            // 
            this.Font_text.Text = "Font_text";
            this.Font_text.Width = 110;
            // 
            // Font_size
            // 
            this.Font_size.Text = "Font_size";
            this.Font_size.Width = 84;
            // 
            // Font_Spacing
            // 
            this.Font_Spacing.Text = "Font_Spacing";
            this.Font_Spacing.Width = 105;
            // 
            // Font_Th
            // 
            this.Font_Th.Text = "Font_Th";
            this.Font_Th.Width = 71;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(925, 396);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(92, 23);
            this.button9.TabIndex = 73;
            this.button9.Text = "删除字段";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.DeleteFieldButton_Click);
            // 
            // checkBox_delect_dashed_line
            // 
            this.checkBox_delect_dashed_line.AutoSize = true;
            this.checkBox_delect_dashed_line.Location = new System.Drawing.Point(921, 436);
            this.checkBox_delect_dashed_line.Name = "checkBox_delect_dashed_line";
            this.checkBox_delect_dashed_line.Size = new System.Drawing.Size(96, 18);
            this.checkBox_delect_dashed_line.TabIndex = 74;
            this.checkBox_delect_dashed_line.Text = "去除虚线圈";
            this.checkBox_delect_dashed_line.UseVisualStyleBackColor = true;
            // 
            // Save_button
            // 
            this.Save_button.Location = new System.Drawing.Point(446, 331);
            this.Save_button.Name = "Save_button";
            this.Save_button.Size = new System.Drawing.Size(110, 23);
            this.Save_button.TabIndex = 76;
            this.Save_button.Text = "保存";
            this.Save_button.UseVisualStyleBackColor = true;
            this.Save_button.Click += new System.EventHandler(this.Save_button_Click);
            // 
            // SaveAs_button
            // 
            this.SaveAs_button.Location = new System.Drawing.Point(600, 331);
            this.SaveAs_button.Name = "SaveAs_button";
            this.SaveAs_button.Size = new System.Drawing.Size(110, 23);
            this.SaveAs_button.TabIndex = 77;
            this.SaveAs_button.Text = "另存为";
            this.SaveAs_button.UseVisualStyleBackColor = true;
            this.SaveAs_button.Click += new System.EventHandler(this.SaveAs_button_Click);
            // 
            // Load_button
            // 
            this.Load_button.Location = new System.Drawing.Point(754, 331);
            this.Load_button.Name = "Load_button";
            this.Load_button.Size = new System.Drawing.Size(110, 23);
            this.Load_button.TabIndex = 78;
            this.Load_button.Text = "加载";
            this.Load_button.UseVisualStyleBackColor = true;
            this.Load_button.Click += new System.EventHandler(this.Load_button_Click);
            // 
            // ReLoad_button
            // 
            this.ReLoad_button.Location = new System.Drawing.Point(908, 331);
            this.ReLoad_button.Name = "ReLoad_button";
            this.ReLoad_button.Size = new System.Drawing.Size(110, 23);
            this.ReLoad_button.TabIndex = 79;
            this.ReLoad_button.Text = "重载";
            this.ReLoad_button.UseVisualStyleBackColor = true;
            this.ReLoad_button.Click += new System.EventHandler(this.ReLoad_button_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(444, 366);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 81;
            this.label10.Text = "保存路径:";
            // 
            // SavePath_textBox
            // 
            this.SavePath_textBox.Location = new System.Drawing.Point(516, 362);
            this.SavePath_textBox.Name = "SavePath_textBox";
            this.SavePath_textBox.ReadOnly = true;
            this.SavePath_textBox.Size = new System.Drawing.Size(502, 23);
            this.SavePath_textBox.TabIndex = 82;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 61;
            this.label4.Text = "预览信息：";
            // 
            // checkBox1_halt_alignment
            // 
            this.checkBox1_halt_alignment.AutoSize = true;
            this.checkBox1_halt_alignment.Location = new System.Drawing.Point(671, 471);
            this.checkBox1_halt_alignment.Name = "checkBox1_halt_alignment";
            this.checkBox1_halt_alignment.Size = new System.Drawing.Size(82, 18);
            this.checkBox1_halt_alignment.TabIndex = 83;
            this.checkBox1_halt_alignment.Text = "半角对齐";
            this.checkBox1_halt_alignment.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BdfConvert_button,
            this.toolStripSeparator1,
            this.toolStripButton_SettingA2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1048, 25);
            this.toolStrip1.TabIndex = 86;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BdfConvert_button
            // 
            this.BdfConvert_button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BdfConvert_button.Image = ((System.Drawing.Image)(resources.GetObject("BdfConvert_button.Image")));
            this.BdfConvert_button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BdfConvert_button.Name = "BdfConvert_button";
            this.BdfConvert_button.Size = new System.Drawing.Size(59, 22);
            this.BdfConvert_button.Text = "BDF转换";
            this.BdfConvert_button.Click += new System.EventHandler(this.BdfConvert_button_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton_SettingA2
            // 
            this.toolStripButton_SettingA2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_SettingA2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_SettingA2.Image")));
            this.toolStripButton_SettingA2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_SettingA2.Name = "toolStripButton_SettingA2";
            this.toolStripButton_SettingA2.Size = new System.Drawing.Size(75, 22);
            this.toolStripButton_SettingA2.Text = "设置A2参数";
            this.toolStripButton_SettingA2.Click += new System.EventHandler(this.toolStripButton_SettingA2_Click);
            // 
            // Rotate_font
            // 
            this.Rotate_font.FormattingEnabled = true;
            this.Rotate_font.Items.AddRange(new object[] {
            "0°",
            "90°",
            "180°",
            "270°"});
            this.Rotate_font.Location = new System.Drawing.Point(544, 434);
            this.Rotate_font.Name = "Rotate_font";
            this.Rotate_font.Size = new System.Drawing.Size(98, 22);
            this.Rotate_font.TabIndex = 87;
            // 
            // numericUpDown_halt_xoffset
            // 
            this.numericUpDown_halt_xoffset.Location = new System.Drawing.Point(840, 469);
            this.numericUpDown_halt_xoffset.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_halt_xoffset.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numericUpDown_halt_xoffset.Name = "numericUpDown_halt_xoffset";
            this.numericUpDown_halt_xoffset.Size = new System.Drawing.Size(48, 23);
            this.numericUpDown_halt_xoffset.TabIndex = 88;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(427, 438);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 14);
            this.label13.TabIndex = 89;
            this.label13.Text = "字符旋转角度：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(759, 473);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 14);
            this.label14.TabIndex = 90;
            this.label14.Text = "对齐间距：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(674, 438);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 14);
            this.label15.TabIndex = 91;
            this.label15.Text = "字符额外间距：";
            // 
            // Spacing_numericUpDown
            // 
            this.Spacing_numericUpDown.Location = new System.Drawing.Point(796, 434);
            this.Spacing_numericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Spacing_numericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.Spacing_numericUpDown.Name = "Spacing_numericUpDown";
            this.Spacing_numericUpDown.Size = new System.Drawing.Size(92, 23);
            this.Spacing_numericUpDown.TabIndex = 92;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(655, 400);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 93;
            this.label16.Text = "～";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(21, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(126, 14);
            this.label17.TabIndex = 94;
            this.label17.Text = "替换方框Unicode：";
            // 
            // button_ShowReplace
            // 
            this.button_ShowReplace.BackColor = System.Drawing.SystemColors.Info;
            this.button_ShowReplace.Location = new System.Drawing.Point(235, 117);
            this.button_ShowReplace.Name = "button_ShowReplace";
            this.button_ShowReplace.Size = new System.Drawing.Size(56, 23);
            this.button_ShowReplace.TabIndex = 96;
            this.button_ShowReplace.Text = "预览";
            this.button_ShowReplace.UseVisualStyleBackColor = false;
            this.button_ShowReplace.Click += new System.EventHandler(this.button_ShowReplace_Click);
            // 
            // comboBox_Replace
            // 
            this.comboBox_Replace.FormattingEnabled = true;
            this.comboBox_Replace.Location = new System.Drawing.Point(144, 117);
            this.comboBox_Replace.Name = "comboBox_Replace";
            this.comboBox_Replace.Size = new System.Drawing.Size(74, 22);
            this.comboBox_Replace.TabIndex = 97;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(199, 38);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 14);
            this.label18.TabIndex = 99;
            this.label18.Text = "字形:";
            // 
            // comboBox_FontStyle
            // 
            this.comboBox_FontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FontStyle.FormattingEnabled = true;
            this.comboBox_FontStyle.Items.AddRange(new object[] {
            "普通",
            "加粗",
            "倾斜",
            "下划线"});
            this.comboBox_FontStyle.Location = new System.Drawing.Point(241, 34);
            this.comboBox_FontStyle.Name = "comboBox_FontStyle";
            this.comboBox_FontStyle.Size = new System.Drawing.Size(59, 22);
            this.comboBox_FontStyle.TabIndex = 100;
            // 
            // checkBox_adv
            // 
            this.checkBox_adv.AutoSize = true;
            this.checkBox_adv.Location = new System.Drawing.Point(907, 472);
            this.checkBox_adv.Name = "checkBox_adv";
            this.checkBox_adv.Size = new System.Drawing.Size(110, 18);
            this.checkBox_adv.TabIndex = 101;
            this.checkBox_adv.Text = "获取可视宽度";
            this.checkBox_adv.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1048, 581);
            this.Controls.Add(this.checkBox_adv);
            this.Controls.Add(this.comboBox_FontStyle);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.comboBox_Replace);
            this.Controls.Add(this.button_ShowReplace);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.Spacing_numericUpDown);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDown_halt_xoffset);
            this.Controls.Add(this.Rotate_font);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.checkBox1_halt_alignment);
            this.Controls.Add(this.SavePath_textBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ReLoad_button);
            this.Controls.Add(this.Load_button);
            this.Controls.Add(this.SaveAs_button);
            this.Controls.Add(this.Save_button);
            this.Controls.Add(this.checkBox_delect_dashed_line);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fnt_info);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clear_font);
            this.Controls.Add(this.Area_end);
            this.Controls.Add(this.Area_start);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioButton_Standark_FontLib);
            this.Controls.Add(this.radioButton_User_FontLib);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.comboBox_bitcode);
            this.Controls.Add(this.comboBox_areacode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBox_CodeMode);
            this.Controls.Add(this.button_ShowFont);
            this.Controls.Add(this.pictureBox_Font);
            this.Controls.Add(this.comboBox_Font_text);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDown_Font_Size);
            this.Controls.Add(this.button_Save_FontLib);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(1064, 620);
            this.MinimumSize = new System.Drawing.Size(1064, 620);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PriroDex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Font_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Font)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_halt_xoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spacing_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button button_Save_FontLib;
        private System.Windows.Forms.NumericUpDown numericUpDown_Font_Size;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Font_text;
        private System.Windows.Forms.PictureBox pictureBox_Font;
        private System.Windows.Forms.Button button_ShowFont;
        private System.Windows.Forms.ComboBox comboBox_CodeMode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_areacode;
        private System.Windows.Forms.ComboBox comboBox_bitcode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton radioButton_User_FontLib;
        private System.Windows.Forms.RadioButton radioButton_Standark_FontLib;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox Area_start;
        private System.Windows.Forms.ComboBox Area_end;
        private System.Windows.Forms.Button clear_font;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox fnt_info;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ColumnHeader Type;
        private System.Windows.Forms.ColumnHeader Start;
        private System.Windows.Forms.ColumnHeader End;
        private System.Windows.Forms.ColumnHeader Font_text;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.CheckBox checkBox_delect_dashed_line;
        private System.Windows.Forms.ColumnHeader Font_size;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button Save_button;
        private System.Windows.Forms.Button SaveAs_button;
        private System.Windows.Forms.Button Load_button;
        private System.Windows.Forms.Button ReLoad_button;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox SavePath_textBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox1_halt_alignment;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton BdfConvert_button;
        private System.Windows.Forms.ComboBox Rotate_font;
        private System.Windows.Forms.NumericUpDown numericUpDown_halt_xoffset;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown Spacing_numericUpDown;
        private System.Windows.Forms.ColumnHeader Font_Spacing;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button_ShowReplace;
        private System.Windows.Forms.ComboBox comboBox_Replace;
        private System.Windows.Forms.ToolStripButton toolStripButton_SettingA2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox_FontStyle;
        private System.Windows.Forms.CheckBox checkBox_adv;
        private System.Windows.Forms.ColumnHeader Font_Th;
    }
}
