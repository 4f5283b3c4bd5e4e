namespace EngSim
{
    partial class Form1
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Start = new System.Windows.Forms.Button();
            this.cb_target_v = new System.Windows.Forms.CheckBox();
            this.l_status = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.cb_gen_v = new System.Windows.Forms.CheckBox();
            this.cb_gen_freq = new System.Windows.Forms.CheckBox();
            this.cb_tda = new System.Windows.Forms.CheckBox();
            this.cb_gen_i = new System.Windows.Forms.CheckBox();
            this.Legends = new System.Windows.Forms.GroupBox();
            this.l_curr = new System.Windows.Forms.Label();
            this.l_freq = new System.Windows.Forms.Label();
            this.l_volt = new System.Windows.Forms.Label();
            this.cb_volt_node = new System.Windows.Forms.ComboBox();
            this.cb_plot_type = new System.Windows.Forms.ComboBox();
            this.cb_iso = new System.Windows.Forms.ComboBox();
            this.cb_scale = new System.Windows.Forms.CheckBox();
            this.b_save = new System.Windows.Forms.Button();
            this.b_browse = new System.Windows.Forms.Button();
            this.b_redo_test = new System.Windows.Forms.Button();
            this.l_path = new System.Windows.Forms.Label();
            this.l_fuel = new System.Windows.Forms.Label();
            this.l_vcode1 = new System.Windows.Forms.Label();
            this.l_build = new System.Windows.Forms.Label();
            this.l_vcode2 = new System.Windows.Forms.Label();
            this.nb_y1_min = new System.Windows.Forms.NumericUpDown();
            this.nb_y1_max = new System.Windows.Forms.NumericUpDown();
            this.nb_y2_max = new System.Windows.Forms.NumericUpDown();
            this.nb_y2_min = new System.Windows.Forms.NumericUpDown();
            this.gb_scale = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.b_apply = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.l_vcode3 = new System.Windows.Forms.Label();
            this.l_cursor = new System.Windows.Forms.Label();
            this.l_gcode_3 = new System.Windows.Forms.Label();
            this.l_gcode_2 = new System.Windows.Forms.Label();
            this.l_gcode_1 = new System.Windows.Forms.Label();
            this.l_emissions_code = new System.Windows.Forms.Label();
            this.l_parameter_group = new System.Windows.Forms.Label();
            this.cb_current_test = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.l_75pc_1pf = new System.Windows.Forms.Label();
            this.l_75pc_08pf = new System.Windows.Forms.Label();
            this.l_100pc_1pf = new System.Windows.Forms.Label();
            this.l_100pc_08pf = new System.Windows.Forms.Label();
            this.l_25pc_1pf = new System.Windows.Forms.Label();
            this.l_25pc_08pf = new System.Windows.Forms.Label();
            this.l_50pc_1pf = new System.Windows.Forms.Label();
            this.l_50pc_08pf = new System.Windows.Forms.Label();
            this.l_startup = new System.Windows.Forms.Label();
            this.l_lse_startup = new System.Windows.Forms.Label();
            this.l_BMEP = new System.Windows.Forms.Label();
            this.l_lse_trans = new System.Windows.Forms.Label();
            this.l_1pf_steady_state = new System.Windows.Forms.Label();
            this.l_08pf_steady_state = new System.Windows.Forms.Label();
            this.l_unloaded_steady_state = new System.Windows.Forms.Label();
            this.table_pf_tests = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_BMEP_08pf = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.Legends.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y1_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y1_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y2_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y2_min)).BeginInit();
            this.gb_scale.SuspendLayout();
            this.table_pf_tests.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Start
            // 
            this.Start.BackColor = System.Drawing.Color.SeaGreen;
            this.Start.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.Start.FlatAppearance.BorderSize = 0;
            this.Start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Start.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Start.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Start.Location = new System.Drawing.Point(6, 8);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(107, 31);
            this.Start.TabIndex = 0;
            this.Start.Text = "START";
            this.Start.UseVisualStyleBackColor = false;
            this.Start.Click += new System.EventHandler(this.button1_Click);
            // 
            // cb_target_v
            // 
            this.cb_target_v.AutoSize = true;
            this.cb_target_v.Location = new System.Drawing.Point(12, 120);
            this.cb_target_v.Name = "cb_target_v";
            this.cb_target_v.Size = new System.Drawing.Size(103, 19);
            this.cb_target_v.TabIndex = 2;
            this.cb_target_v.Text = "Target Volt";
            this.cb_target_v.UseVisualStyleBackColor = true;
            this.cb_target_v.CheckedChanged += new System.EventHandler(this.cb_target_v_CheckedChanged);
            // 
            // l_status
            // 
            this.l_status.AutoSize = true;
            this.l_status.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_status.ForeColor = System.Drawing.Color.Silver;
            this.l_status.Location = new System.Drawing.Point(3, 49);
            this.l_status.Name = "l_status";
            this.l_status.Size = new System.Drawing.Size(126, 19);
            this.l_status.TabIndex = 10;
            this.l_status.Text = "Ready to Run!";
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(39)))), ((int)(((byte)(41)))));
            chartArea1.BackColor = System.Drawing.Color.Black;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Bottom;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.Black;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Enabled = false;
            legend1.ForeColor = System.Drawing.Color.Silver;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(0, 177);
            this.chart1.Name = "chart1";
            this.chart1.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chart1.Size = new System.Drawing.Size(1478, 559);
            this.chart1.TabIndex = 21;
            this.chart1.Text = "chart1";
            this.chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseClick);
            this.chart1.MouseLeave += new System.EventHandler(this.chart1_MouseLeave);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            // 
            // cb_gen_v
            // 
            this.cb_gen_v.AutoSize = true;
            this.cb_gen_v.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cb_gen_v.Location = new System.Drawing.Point(12, 28);
            this.cb_gen_v.Name = "cb_gen_v";
            this.cb_gen_v.Size = new System.Drawing.Size(82, 19);
            this.cb_gen_v.TabIndex = 22;
            this.cb_gen_v.Text = "Gen Volt";
            this.cb_gen_v.UseVisualStyleBackColor = true;
            this.cb_gen_v.CheckedChanged += new System.EventHandler(this.cb_gen_v_CheckedChanged);
            // 
            // cb_gen_freq
            // 
            this.cb_gen_freq.AutoSize = true;
            this.cb_gen_freq.ForeColor = System.Drawing.Color.OrangeRed;
            this.cb_gen_freq.Location = new System.Drawing.Point(12, 51);
            this.cb_gen_freq.Name = "cb_gen_freq";
            this.cb_gen_freq.Size = new System.Drawing.Size(82, 19);
            this.cb_gen_freq.TabIndex = 24;
            this.cb_gen_freq.Text = "Gen Freq";
            this.cb_gen_freq.UseVisualStyleBackColor = true;
            this.cb_gen_freq.CheckedChanged += new System.EventHandler(this.cb_gen_freq_CheckedChanged);
            // 
            // cb_tda
            // 
            this.cb_tda.AutoSize = true;
            this.cb_tda.ForeColor = System.Drawing.Color.Aquamarine;
            this.cb_tda.Location = new System.Drawing.Point(12, 97);
            this.cb_tda.Name = "cb_tda";
            this.cb_tda.Size = new System.Drawing.Size(103, 19);
            this.cb_tda.TabIndex = 26;
            this.cb_tda.Text = "TDA Percent";
            this.cb_tda.UseVisualStyleBackColor = true;
            this.cb_tda.CheckedChanged += new System.EventHandler(this.cb_tda_CheckedChanged);
            // 
            // cb_gen_i
            // 
            this.cb_gen_i.AutoSize = true;
            this.cb_gen_i.ForeColor = System.Drawing.Color.Gold;
            this.cb_gen_i.Location = new System.Drawing.Point(12, 74);
            this.cb_gen_i.Name = "cb_gen_i";
            this.cb_gen_i.Size = new System.Drawing.Size(103, 19);
            this.cb_gen_i.TabIndex = 25;
            this.cb_gen_i.Text = "Gen Current";
            this.cb_gen_i.UseVisualStyleBackColor = true;
            this.cb_gen_i.CheckedChanged += new System.EventHandler(this.cb_gen_i_CheckedChanged);
            // 
            // Legends
            // 
            this.Legends.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(39)))), ((int)(((byte)(41)))));
            this.Legends.Controls.Add(this.l_curr);
            this.Legends.Controls.Add(this.cb_gen_freq);
            this.Legends.Controls.Add(this.l_freq);
            this.Legends.Controls.Add(this.cb_tda);
            this.Legends.Controls.Add(this.l_volt);
            this.Legends.Controls.Add(this.cb_target_v);
            this.Legends.Controls.Add(this.cb_gen_i);
            this.Legends.Controls.Add(this.cb_gen_v);
            this.Legends.ForeColor = System.Drawing.SystemColors.Control;
            this.Legends.Location = new System.Drawing.Point(1267, 3);
            this.Legends.Name = "Legends";
            this.Legends.Size = new System.Drawing.Size(201, 148);
            this.Legends.TabIndex = 28;
            this.Legends.TabStop = false;
            this.Legends.Text = "Legends";
            // 
            // l_curr
            // 
            this.l_curr.AutoSize = true;
            this.l_curr.BackColor = System.Drawing.Color.Transparent;
            this.l_curr.ForeColor = System.Drawing.Color.Gold;
            this.l_curr.Location = new System.Drawing.Point(116, 75);
            this.l_curr.Name = "l_curr";
            this.l_curr.Size = new System.Drawing.Size(84, 15);
            this.l_curr.TabIndex = 48;
            this.l_curr.Text = "Gen Current";
            // 
            // l_freq
            // 
            this.l_freq.AutoSize = true;
            this.l_freq.BackColor = System.Drawing.Color.Transparent;
            this.l_freq.ForeColor = System.Drawing.Color.OrangeRed;
            this.l_freq.Location = new System.Drawing.Point(116, 52);
            this.l_freq.Name = "l_freq";
            this.l_freq.Size = new System.Drawing.Size(63, 15);
            this.l_freq.TabIndex = 47;
            this.l_freq.Text = "Gen Freq";
            // 
            // l_volt
            // 
            this.l_volt.AutoSize = true;
            this.l_volt.BackColor = System.Drawing.Color.Transparent;
            this.l_volt.ForeColor = System.Drawing.Color.DodgerBlue;
            this.l_volt.Location = new System.Drawing.Point(116, 29);
            this.l_volt.Name = "l_volt";
            this.l_volt.Size = new System.Drawing.Size(63, 15);
            this.l_volt.TabIndex = 46;
            this.l_volt.Text = "Gen Volt";
            // 
            // cb_volt_node
            // 
            this.cb_volt_node.BackColor = System.Drawing.Color.White;
            this.cb_volt_node.ForeColor = System.Drawing.Color.Black;
            this.cb_volt_node.FormattingEnabled = true;
            this.cb_volt_node.Items.AddRange(new object[] {
            "A (240V, 60 Hz, 1 Phase)",
            "G (208V, 60 Hz, 3 Phase)",
            "J (240V, 60 Hz, 3 Phase)",
            "K (480V, 60 Hz, 3 Phase)",
            "R (400V, 50 Hz, 3 Phase)",
            "M (220V, 50 Hz, 1 Phase)",
            "D (240V, 60 Hz, 3 Phase)",
            "L (600V, 60 Hz, 3 Phase)"});
            this.cb_volt_node.Location = new System.Drawing.Point(6, 82);
            this.cb_volt_node.Name = "cb_volt_node";
            this.cb_volt_node.Size = new System.Drawing.Size(197, 23);
            this.cb_volt_node.TabIndex = 29;
            this.cb_volt_node.Text = "A (240V, 60 Hz, 1 Phase)";
            this.cb_volt_node.SelectedIndexChanged += new System.EventHandler(this.Update_Range);
            // 
            // cb_plot_type
            // 
            this.cb_plot_type.AutoCompleteCustomSource.AddRange(new string[] {
            "Standard / Block Load",
            "BMEP / Step Load"});
            this.cb_plot_type.BackColor = System.Drawing.Color.White;
            this.cb_plot_type.ForeColor = System.Drawing.Color.Black;
            this.cb_plot_type.FormattingEnabled = true;
            this.cb_plot_type.Items.AddRange(new object[] {
            "Standard / Block Load",
            "BMEP / Step Load"});
            this.cb_plot_type.Location = new System.Drawing.Point(6, 111);
            this.cb_plot_type.Name = "cb_plot_type";
            this.cb_plot_type.Size = new System.Drawing.Size(197, 23);
            this.cb_plot_type.TabIndex = 30;
            this.cb_plot_type.Text = "Standard / Block Load";
            this.cb_plot_type.SelectedIndexChanged += new System.EventHandler(this.Update_Range);
            // 
            // cb_iso
            // 
            this.cb_iso.BackColor = System.Drawing.Color.White;
            this.cb_iso.ForeColor = System.Drawing.Color.Black;
            this.cb_iso.FormattingEnabled = true;
            this.cb_iso.Items.AddRange(new object[] {
            "G1",
            "G2",
            "G3"});
            this.cb_iso.Location = new System.Drawing.Point(6, 140);
            this.cb_iso.Name = "cb_iso";
            this.cb_iso.Size = new System.Drawing.Size(197, 23);
            this.cb_iso.TabIndex = 31;
            this.cb_iso.Text = "G1";
            this.cb_iso.SelectedIndexChanged += new System.EventHandler(this.Update_Range);
            // 
            // cb_scale
            // 
            this.cb_scale.AutoSize = true;
            this.cb_scale.BackColor = System.Drawing.Color.Transparent;
            this.cb_scale.Location = new System.Drawing.Point(1098, 3);
            this.cb_scale.Name = "cb_scale";
            this.cb_scale.Size = new System.Drawing.Size(110, 19);
            this.cb_scale.TabIndex = 27;
            this.cb_scale.Text = "Manual Scale";
            this.cb_scale.UseVisualStyleBackColor = false;
            this.cb_scale.CheckedChanged += new System.EventHandler(this.cb_scale_CheckedChanged);
            // 
            // b_save
            // 
            this.b_save.BackColor = System.Drawing.Color.DimGray;
            this.b_save.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.b_save.FlatAppearance.BorderSize = 0;
            this.b_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_save.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_save.Location = new System.Drawing.Point(1005, 9);
            this.b_save.Name = "b_save";
            this.b_save.Size = new System.Drawing.Size(79, 23);
            this.b_save.TabIndex = 32;
            this.b_save.Text = "Save";
            this.b_save.UseVisualStyleBackColor = false;
            this.b_save.Click += new System.EventHandler(this.b_Save_Click_1);
            // 
            // b_browse
            // 
            this.b_browse.BackColor = System.Drawing.Color.DimGray;
            this.b_browse.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.b_browse.FlatAppearance.BorderSize = 0;
            this.b_browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_browse.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_browse.Location = new System.Drawing.Point(920, 9);
            this.b_browse.Name = "b_browse";
            this.b_browse.Size = new System.Drawing.Size(79, 23);
            this.b_browse.TabIndex = 33;
            this.b_browse.Text = "Browse";
            this.b_browse.UseVisualStyleBackColor = false;
            this.b_browse.Click += new System.EventHandler(this.b_browse_Click);
            // 
            // b_redo_test
            // 
            this.b_redo_test.BackColor = System.Drawing.Color.DimGray;
            this.b_redo_test.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.b_redo_test.FlatAppearance.BorderSize = 0;
            this.b_redo_test.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_redo_test.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.b_redo_test.Location = new System.Drawing.Point(538, 9);
            this.b_redo_test.Name = "b_redo_test";
            this.b_redo_test.Size = new System.Drawing.Size(79, 23);
            this.b_redo_test.TabIndex = 84;
            this.b_redo_test.Text = "Redo";
            this.b_redo_test.UseVisualStyleBackColor = false;
            this.b_redo_test.Click += new System.EventHandler(this.b_redo_test_Click);
            // 
            // l_path
            // 
            this.l_path.AutoSize = true;
            this.l_path.ForeColor = System.Drawing.Color.Silver;
            this.l_path.Location = new System.Drawing.Point(213, 159);
            this.l_path.Name = "l_path";
            this.l_path.Size = new System.Drawing.Size(42, 15);
            this.l_path.TabIndex = 34;
            this.l_path.Text = "Path:";
            // 
            // l_fuel
            // 
            this.l_fuel.AutoSize = true;
            this.l_fuel.ForeColor = System.Drawing.Color.Silver;
            this.l_fuel.Location = new System.Drawing.Point(362, 54);
            this.l_fuel.Name = "l_fuel";
            this.l_fuel.Size = new System.Drawing.Size(70, 15);
            this.l_fuel.TabIndex = 36;
            this.l_fuel.Text = "FUEL   : ";
            // 
            // l_vcode1
            // 
            this.l_vcode1.AutoSize = true;
            this.l_vcode1.ForeColor = System.Drawing.Color.Silver;
            this.l_vcode1.Location = new System.Drawing.Point(146, 14);
            this.l_vcode1.Name = "l_vcode1";
            this.l_vcode1.Size = new System.Drawing.Size(70, 15);
            this.l_vcode1.TabIndex = 37;
            this.l_vcode1.Text = "VCODE 1: ";
            // 
            // l_build
            // 
            this.l_build.AutoSize = true;
            this.l_build.ForeColor = System.Drawing.Color.Silver;
            this.l_build.Location = new System.Drawing.Point(362, 14);
            this.l_build.Name = "l_build";
            this.l_build.Size = new System.Drawing.Size(70, 15);
            this.l_build.TabIndex = 38;
            this.l_build.Text = "BUILD  : ";
            // 
            // l_vcode2
            // 
            this.l_vcode2.AutoSize = true;
            this.l_vcode2.ForeColor = System.Drawing.Color.Silver;
            this.l_vcode2.Location = new System.Drawing.Point(146, 35);
            this.l_vcode2.Name = "l_vcode2";
            this.l_vcode2.Size = new System.Drawing.Size(77, 15);
            this.l_vcode2.TabIndex = 39;
            this.l_vcode2.Text = "VCODE 2:  ";
            // 
            // nb_y1_min
            // 
            this.nb_y1_min.BackColor = System.Drawing.Color.White;
            this.nb_y1_min.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nb_y1_min.ForeColor = System.Drawing.Color.Black;
            this.nb_y1_min.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nb_y1_min.Location = new System.Drawing.Point(38, 29);
            this.nb_y1_min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nb_y1_min.Name = "nb_y1_min";
            this.nb_y1_min.Size = new System.Drawing.Size(58, 30);
            this.nb_y1_min.TabIndex = 40;
            this.nb_y1_min.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.nb_y1_min.ValueChanged += new System.EventHandler(this.cb_scale_ValueChanged);
            // 
            // nb_y1_max
            // 
            this.nb_y1_max.BackColor = System.Drawing.Color.White;
            this.nb_y1_max.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nb_y1_max.ForeColor = System.Drawing.Color.Black;
            this.nb_y1_max.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nb_y1_max.Location = new System.Drawing.Point(102, 29);
            this.nb_y1_max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nb_y1_max.Name = "nb_y1_max";
            this.nb_y1_max.Size = new System.Drawing.Size(58, 30);
            this.nb_y1_max.TabIndex = 41;
            this.nb_y1_max.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
            this.nb_y1_max.ValueChanged += new System.EventHandler(this.cb_scale_ValueChanged);
            // 
            // nb_y2_max
            // 
            this.nb_y2_max.BackColor = System.Drawing.Color.White;
            this.nb_y2_max.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nb_y2_max.ForeColor = System.Drawing.Color.Black;
            this.nb_y2_max.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nb_y2_max.Location = new System.Drawing.Point(102, 60);
            this.nb_y2_max.Name = "nb_y2_max";
            this.nb_y2_max.Size = new System.Drawing.Size(58, 30);
            this.nb_y2_max.TabIndex = 43;
            this.nb_y2_max.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.nb_y2_max.ValueChanged += new System.EventHandler(this.cb_scale_ValueChanged);
            // 
            // nb_y2_min
            // 
            this.nb_y2_min.BackColor = System.Drawing.Color.White;
            this.nb_y2_min.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nb_y2_min.ForeColor = System.Drawing.Color.Black;
            this.nb_y2_min.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nb_y2_min.Location = new System.Drawing.Point(38, 60);
            this.nb_y2_min.Name = "nb_y2_min";
            this.nb_y2_min.Size = new System.Drawing.Size(58, 30);
            this.nb_y2_min.TabIndex = 42;
            this.nb_y2_min.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nb_y2_min.ValueChanged += new System.EventHandler(this.cb_scale_ValueChanged);
            // 
            // gb_scale
            // 
            this.gb_scale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(39)))), ((int)(((byte)(41)))));
            this.gb_scale.Controls.Add(this.label3);
            this.gb_scale.Controls.Add(this.b_apply);
            this.gb_scale.Controls.Add(this.nb_y2_max);
            this.gb_scale.Controls.Add(this.label2);
            this.gb_scale.Controls.Add(this.nb_y2_min);
            this.gb_scale.Controls.Add(this.label1);
            this.gb_scale.Controls.Add(this.nb_y1_min);
            this.gb_scale.Controls.Add(this.nb_y1_max);
            this.gb_scale.ForeColor = System.Drawing.SystemColors.Control;
            this.gb_scale.Location = new System.Drawing.Point(1098, 20);
            this.gb_scale.Name = "gb_scale";
            this.gb_scale.Size = new System.Drawing.Size(166, 131);
            this.gb_scale.TabIndex = 45;
            this.gb_scale.TabStop = false;
            this.gb_scale.Text = "Scale";
            this.gb_scale.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(44, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 15);
            this.label3.TabIndex = 48;
            this.label3.Text = "Min       Max";
            // 
            // b_apply
            // 
            this.b_apply.BackColor = System.Drawing.Color.DimGray;
            this.b_apply.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.b_apply.FlatAppearance.BorderSize = 0;
            this.b_apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_apply.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_apply.ForeColor = System.Drawing.Color.Black;
            this.b_apply.Location = new System.Drawing.Point(61, 93);
            this.b_apply.Name = "b_apply";
            this.b_apply.Size = new System.Drawing.Size(99, 28);
            this.b_apply.TabIndex = 46;
            this.b_apply.Text = "Apply";
            this.b_apply.UseVisualStyleBackColor = false;
            this.b_apply.Click += new System.EventHandler(this.b_apply_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Silver;
            this.label2.Location = new System.Drawing.Point(3, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 15);
            this.label2.TabIndex = 47;
            this.label2.Text = "Freq";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(3, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 15);
            this.label1.TabIndex = 46;
            this.label1.Text = "Volt";
            // 
            // l_vcode3
            // 
            this.l_vcode3.AutoSize = true;
            this.l_vcode3.ForeColor = System.Drawing.Color.Silver;
            this.l_vcode3.Location = new System.Drawing.Point(146, 55);
            this.l_vcode3.Name = "l_vcode3";
            this.l_vcode3.Size = new System.Drawing.Size(77, 15);
            this.l_vcode3.TabIndex = 46;
            this.l_vcode3.Text = "VCODE 3:  ";
            // 
            // l_cursor
            // 
            this.l_cursor.AutoSize = true;
            this.l_cursor.BackColor = System.Drawing.Color.Transparent;
            this.l_cursor.ForeColor = System.Drawing.Color.Silver;
            this.l_cursor.Location = new System.Drawing.Point(447, 74);
            this.l_cursor.Name = "l_cursor";
            this.l_cursor.Size = new System.Drawing.Size(77, 15);
            this.l_cursor.TabIndex = 47;
            this.l_cursor.Text = "Cursor Pos";
            // 
            // l_gcode_3
            // 
            this.l_gcode_3.AutoSize = true;
            this.l_gcode_3.ForeColor = System.Drawing.Color.Silver;
            this.l_gcode_3.Location = new System.Drawing.Point(212, 120);
            this.l_gcode_3.Name = "l_gcode_3";
            this.l_gcode_3.Size = new System.Drawing.Size(63, 15);
            this.l_gcode_3.TabIndex = 50;
            this.l_gcode_3.Text = "GCODE 3:";
            // 
            // l_gcode_2
            // 
            this.l_gcode_2.AutoSize = true;
            this.l_gcode_2.ForeColor = System.Drawing.Color.Silver;
            this.l_gcode_2.Location = new System.Drawing.Point(212, 100);
            this.l_gcode_2.Name = "l_gcode_2";
            this.l_gcode_2.Size = new System.Drawing.Size(63, 15);
            this.l_gcode_2.TabIndex = 49;
            this.l_gcode_2.Text = "GCODE 2:";
            // 
            // l_gcode_1
            // 
            this.l_gcode_1.AutoSize = true;
            this.l_gcode_1.ForeColor = System.Drawing.Color.Silver;
            this.l_gcode_1.Location = new System.Drawing.Point(212, 79);
            this.l_gcode_1.Name = "l_gcode_1";
            this.l_gcode_1.Size = new System.Drawing.Size(63, 15);
            this.l_gcode_1.TabIndex = 48;
            this.l_gcode_1.Text = "GCODE 1:";
            // 
            // l_emissions_code
            // 
            this.l_emissions_code.AutoSize = true;
            this.l_emissions_code.ForeColor = System.Drawing.Color.Silver;
            this.l_emissions_code.Location = new System.Drawing.Point(212, 139);
            this.l_emissions_code.Name = "l_emissions_code";
            this.l_emissions_code.Size = new System.Drawing.Size(112, 15);
            this.l_emissions_code.TabIndex = 51;
            this.l_emissions_code.Text = "EMISSIONS CODE:";
            // 
            // l_parameter_group
            // 
            this.l_parameter_group.AutoSize = true;
            this.l_parameter_group.ForeColor = System.Drawing.Color.Silver;
            this.l_parameter_group.Location = new System.Drawing.Point(362, 34);
            this.l_parameter_group.Name = "l_parameter_group";
            this.l_parameter_group.Size = new System.Drawing.Size(63, 15);
            this.l_parameter_group.TabIndex = 52;
            this.l_parameter_group.Text = "PARAM  :";
            // 
            // cb_current_test
            // 
            this.cb_current_test.BackColor = System.Drawing.Color.White;
            this.cb_current_test.ForeColor = System.Drawing.Color.Black;
            this.cb_current_test.FormattingEnabled = true;
            this.cb_current_test.Items.AddRange(new object[] {
            "25 percent 1 Power Factor",
            "50 percent 1 Power Factor",
            "75 percent 1 Power Factor",
            "100 percent 1 Power Factor",
            "Steady State 1 Power Factor",
            "25 percent 0.8 Power Factor",
            "50 percent 0.8 Power Factor",
            "75 percent 0.8 Power Factor",
            "100 percent 0.8 Power Factor",
            "Steady State 0.8 Power Factor",
            "Startup",
            "Unloaded Steady State",
            "Low Speed Exercise Startup",
            "Low Speed Exercise Transition",
            "BMEP Step Load 1 Power Factor",
            "BMEP Step Load 0.8 Power Factor"});
            this.cb_current_test.Location = new System.Drawing.Point(623, 9);
            this.cb_current_test.Name = "cb_current_test";
            this.cb_current_test.Size = new System.Drawing.Size(288, 23);
            this.cb_current_test.TabIndex = 55;
            this.cb_current_test.Text = "25 percent 1 Power Factor";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Silver;
            this.label5.Location = new System.Drawing.Point(995, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 15);
            this.label5.TabIndex = 57;
            this.label5.Text = "1 Power Factor";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(981, 140);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 15);
            this.label6.TabIndex = 58;
            this.label6.Text = "0.8 Power Factor";
            // 
            // l_75pc_1pf
            // 
            this.l_75pc_1pf.AutoSize = true;
            this.l_75pc_1pf.ForeColor = System.Drawing.Color.Silver;
            this.l_75pc_1pf.Location = new System.Drawing.Point(183, 0);
            this.l_75pc_1pf.Name = "l_75pc_1pf";
            this.l_75pc_1pf.Size = new System.Drawing.Size(77, 15);
            this.l_75pc_1pf.TabIndex = 59;
            this.l_75pc_1pf.Text = "75% - Done";
            // 
            // l_75pc_08pf
            // 
            this.l_75pc_08pf.AutoSize = true;
            this.l_75pc_08pf.ForeColor = System.Drawing.Color.Silver;
            this.l_75pc_08pf.Location = new System.Drawing.Point(183, 19);
            this.l_75pc_08pf.Name = "l_75pc_08pf";
            this.l_75pc_08pf.Size = new System.Drawing.Size(77, 15);
            this.l_75pc_08pf.TabIndex = 61;
            this.l_75pc_08pf.Text = "75% - Done";
            // 
            // l_100pc_1pf
            // 
            this.l_100pc_1pf.AutoSize = true;
            this.l_100pc_1pf.ForeColor = System.Drawing.Color.Silver;
            this.l_100pc_1pf.Location = new System.Drawing.Point(273, 0);
            this.l_100pc_1pf.Name = "l_100pc_1pf";
            this.l_100pc_1pf.Size = new System.Drawing.Size(84, 15);
            this.l_100pc_1pf.TabIndex = 62;
            this.l_100pc_1pf.Text = "100% - Done";
            // 
            // l_100pc_08pf
            // 
            this.l_100pc_08pf.AutoSize = true;
            this.l_100pc_08pf.ForeColor = System.Drawing.Color.Silver;
            this.l_100pc_08pf.Location = new System.Drawing.Point(273, 19);
            this.l_100pc_08pf.Name = "l_100pc_08pf";
            this.l_100pc_08pf.Size = new System.Drawing.Size(84, 15);
            this.l_100pc_08pf.TabIndex = 64;
            this.l_100pc_08pf.Text = "100% - Done";
            // 
            // l_25pc_1pf
            // 
            this.l_25pc_1pf.AutoSize = true;
            this.l_25pc_1pf.ForeColor = System.Drawing.Color.Silver;
            this.l_25pc_1pf.Location = new System.Drawing.Point(3, 0);
            this.l_25pc_1pf.Name = "l_25pc_1pf";
            this.l_25pc_1pf.Size = new System.Drawing.Size(77, 15);
            this.l_25pc_1pf.TabIndex = 65;
            this.l_25pc_1pf.Text = "25% - Done";
            // 
            // l_25pc_08pf
            // 
            this.l_25pc_08pf.AutoSize = true;
            this.l_25pc_08pf.ForeColor = System.Drawing.Color.Silver;
            this.l_25pc_08pf.Location = new System.Drawing.Point(3, 19);
            this.l_25pc_08pf.Name = "l_25pc_08pf";
            this.l_25pc_08pf.Size = new System.Drawing.Size(77, 15);
            this.l_25pc_08pf.TabIndex = 67;
            this.l_25pc_08pf.Text = "25% - Done";
            // 
            // l_50pc_1pf
            // 
            this.l_50pc_1pf.AutoSize = true;
            this.l_50pc_1pf.ForeColor = System.Drawing.Color.Silver;
            this.l_50pc_1pf.Location = new System.Drawing.Point(93, 0);
            this.l_50pc_1pf.Name = "l_50pc_1pf";
            this.l_50pc_1pf.Size = new System.Drawing.Size(77, 15);
            this.l_50pc_1pf.TabIndex = 68;
            this.l_50pc_1pf.Text = "50% - Done";
            // 
            // l_50pc_08pf
            // 
            this.l_50pc_08pf.AutoSize = true;
            this.l_50pc_08pf.ForeColor = System.Drawing.Color.Silver;
            this.l_50pc_08pf.Location = new System.Drawing.Point(93, 19);
            this.l_50pc_08pf.Name = "l_50pc_08pf";
            this.l_50pc_08pf.Size = new System.Drawing.Size(77, 15);
            this.l_50pc_08pf.TabIndex = 70;
            this.l_50pc_08pf.Text = "50% - Done";
            // 
            // l_startup
            // 
            this.l_startup.AutoSize = true;
            this.l_startup.ForeColor = System.Drawing.Color.Silver;
            this.l_startup.Location = new System.Drawing.Point(981, 54);
            this.l_startup.Name = "l_startup";
            this.l_startup.Size = new System.Drawing.Size(105, 15);
            this.l_startup.TabIndex = 73;
            this.l_startup.Text = "Startup - Done";
            // 
            // l_lse_startup
            // 
            this.l_lse_startup.AutoSize = true;
            this.l_lse_startup.ForeColor = System.Drawing.Color.Silver;
            this.l_lse_startup.Location = new System.Drawing.Point(620, 35);
            this.l_lse_startup.Name = "l_lse_startup";
            this.l_lse_startup.Size = new System.Drawing.Size(238, 15);
            this.l_lse_startup.TabIndex = 74;
            this.l_lse_startup.Text = "Low Speed Exercise Startup - Done";
            // 
            // l_BMEP
            // 
            this.l_BMEP.AutoSize = true;
            this.l_BMEP.ForeColor = System.Drawing.Color.Silver;
            this.l_BMEP.Location = new System.Drawing.Point(279, 1);
            this.l_BMEP.Name = "l_BMEP";
            this.l_BMEP.Size = new System.Drawing.Size(182, 15);
            this.l_BMEP.TabIndex = 75;
            this.l_BMEP.Text = "BMEP Step Load 1pf - Done";
            // 
            // l_lse_trans
            // 
            this.l_lse_trans.AutoSize = true;
            this.l_lse_trans.ForeColor = System.Drawing.Color.Silver;
            this.l_lse_trans.Location = new System.Drawing.Point(620, 56);
            this.l_lse_trans.Name = "l_lse_trans";
            this.l_lse_trans.Size = new System.Drawing.Size(259, 15);
            this.l_lse_trans.TabIndex = 76;
            this.l_lse_trans.Text = "Low Speed Exercise Transition - Done";
            // 
            // l_1pf_steady_state
            // 
            this.l_1pf_steady_state.AutoSize = true;
            this.l_1pf_steady_state.ForeColor = System.Drawing.Color.Silver;
            this.l_1pf_steady_state.Location = new System.Drawing.Point(363, 0);
            this.l_1pf_steady_state.Name = "l_1pf_steady_state";
            this.l_1pf_steady_state.Size = new System.Drawing.Size(140, 15);
            this.l_1pf_steady_state.TabIndex = 78;
            this.l_1pf_steady_state.Text = "Steady State - Done";
            // 
            // l_08pf_steady_state
            // 
            this.l_08pf_steady_state.AutoSize = true;
            this.l_08pf_steady_state.ForeColor = System.Drawing.Color.Silver;
            this.l_08pf_steady_state.Location = new System.Drawing.Point(363, 19);
            this.l_08pf_steady_state.Name = "l_08pf_steady_state";
            this.l_08pf_steady_state.Size = new System.Drawing.Size(140, 15);
            this.l_08pf_steady_state.TabIndex = 79;
            this.l_08pf_steady_state.Text = "Steady State - Done";
            // 
            // l_unloaded_steady_state
            // 
            this.l_unloaded_steady_state.AutoSize = true;
            this.l_unloaded_steady_state.ForeColor = System.Drawing.Color.Silver;
            this.l_unloaded_steady_state.Location = new System.Drawing.Point(883, 35);
            this.l_unloaded_steady_state.Name = "l_unloaded_steady_state";
            this.l_unloaded_steady_state.Size = new System.Drawing.Size(203, 15);
            this.l_unloaded_steady_state.TabIndex = 70;
            this.l_unloaded_steady_state.Text = "Unloaded Steady State - Done";
            // 
            // table_pf_tests
            // 
            this.table_pf_tests.ColumnCount = 5;
            this.table_pf_tests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.82531F));
            this.table_pf_tests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.82531F));
            this.table_pf_tests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.82531F));
            this.table_pf_tests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.82531F));
            this.table_pf_tests.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.69876F));
            this.table_pf_tests.Controls.Add(this.l_25pc_1pf, 0, 0);
            this.table_pf_tests.Controls.Add(this.l_08pf_steady_state, 4, 1);
            this.table_pf_tests.Controls.Add(this.l_50pc_1pf, 1, 0);
            this.table_pf_tests.Controls.Add(this.l_25pc_08pf, 0, 1);
            this.table_pf_tests.Controls.Add(this.l_75pc_08pf, 2, 1);
            this.table_pf_tests.Controls.Add(this.l_50pc_08pf, 1, 1);
            this.table_pf_tests.Controls.Add(this.l_75pc_1pf, 2, 0);
            this.table_pf_tests.Controls.Add(this.l_100pc_1pf, 3, 0);
            this.table_pf_tests.Controls.Add(this.l_1pf_steady_state, 4, 0);
            this.table_pf_tests.Controls.Add(this.l_100pc_08pf, 3, 1);
            this.table_pf_tests.Location = new System.Drawing.Point(475, 121);
            this.table_pf_tests.Name = "table_pf_tests";
            this.table_pf_tests.RowCount = 2;
            this.table_pf_tests.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_pf_tests.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.table_pf_tests.Size = new System.Drawing.Size(506, 38);
            this.table_pf_tests.TabIndex = 80;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(-1, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(259, 15);
            this.label4.TabIndex = 81;
            this.label4.Text = "Check if BMEP Step Load is required!";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.l_BMEP_08pf);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.l_BMEP);
            this.panel1.Location = new System.Drawing.Point(623, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 36);
            this.panel1.TabIndex = 82;
            // 
            // l_BMEP_08pf
            // 
            this.l_BMEP_08pf.AutoSize = true;
            this.l_BMEP_08pf.ForeColor = System.Drawing.Color.Silver;
            this.l_BMEP_08pf.Location = new System.Drawing.Point(265, 19);
            this.l_BMEP_08pf.Name = "l_BMEP_08pf";
            this.l_BMEP_08pf.Size = new System.Drawing.Size(196, 15);
            this.l_BMEP_08pf.TabIndex = 83;
            this.l_BMEP_08pf.Text = "BMEP Step Load 0.8pf - Done";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Start);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.l_status);
            this.panel2.Controls.Add(this.l_path);
            this.panel2.Controls.Add(this.cb_volt_node);
            this.panel2.Controls.Add(this.gb_scale);
            this.panel2.Controls.Add(this.cb_plot_type);
            this.panel2.Controls.Add(this.l_unloaded_steady_state);
            this.panel2.Controls.Add(this.cb_iso);
            this.panel2.Controls.Add(this.l_lse_startup);
            this.panel2.Controls.Add(this.b_save);
            this.panel2.Controls.Add(this.l_lse_trans);
            this.panel2.Controls.Add(this.b_browse);
            this.panel2.Controls.Add(this.b_redo_test);
            this.panel2.Controls.Add(this.l_startup);
            this.panel2.Controls.Add(this.l_fuel);
            this.panel2.Controls.Add(this.table_pf_tests);
            this.panel2.Controls.Add(this.l_vcode1);
            this.panel2.Controls.Add(this.l_build);
            this.panel2.Controls.Add(this.cb_current_test);
            this.panel2.Controls.Add(this.l_vcode2);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.Legends);
            this.panel2.Controls.Add(this.l_parameter_group);
            this.panel2.Controls.Add(this.l_vcode3);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cb_scale);
            this.panel2.Controls.Add(this.l_emissions_code);
            this.panel2.Controls.Add(this.l_cursor);
            this.panel2.Controls.Add(this.l_gcode_3);
            this.panel2.Controls.Add(this.l_gcode_1);
            this.panel2.Controls.Add(this.l_gcode_2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1478, 180);
            this.panel2.TabIndex = 83;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(39)))), ((int)(((byte)(41)))));
            this.ClientSize = new System.Drawing.Size(1478, 736);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chart1);
            this.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Scope v2.05";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.Legends.ResumeLayout(false);
            this.Legends.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y1_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y1_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y2_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nb_y2_min)).EndInit();
            this.gb_scale.ResumeLayout(false);
            this.gb_scale.PerformLayout();
            this.table_pf_tests.ResumeLayout(false);
            this.table_pf_tests.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button Start;
        private System.Windows.Forms.CheckBox cb_target_v;
        private System.Windows.Forms.Label l_status;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.CheckBox cb_gen_v;
        private System.Windows.Forms.CheckBox cb_gen_freq;
        private System.Windows.Forms.CheckBox cb_tda;
        private System.Windows.Forms.CheckBox cb_gen_i;
        private System.Windows.Forms.GroupBox Legends;
        private System.Windows.Forms.ComboBox cb_volt_node;
        private System.Windows.Forms.ComboBox cb_plot_type;
        private System.Windows.Forms.ComboBox cb_iso;
        private System.Windows.Forms.CheckBox cb_scale;
        private System.Windows.Forms.Button b_save;
        private System.Windows.Forms.Button b_browse;
        private System.Windows.Forms.Button b_redo_test;
        private System.Windows.Forms.Label l_path;
        private System.Windows.Forms.Label l_fuel;
        private System.Windows.Forms.Label l_vcode1;
        private System.Windows.Forms.Label l_build;
        private System.Windows.Forms.Label l_vcode2;
        private System.Windows.Forms.NumericUpDown nb_y1_min;
        private System.Windows.Forms.NumericUpDown nb_y1_max;
        private System.Windows.Forms.NumericUpDown nb_y2_max;
        private System.Windows.Forms.NumericUpDown nb_y2_min;
        private System.Windows.Forms.GroupBox gb_scale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_apply;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label l_volt;
        private System.Windows.Forms.Label l_freq;
        private System.Windows.Forms.Label l_curr;
        private System.Windows.Forms.Label l_vcode3;
        private System.Windows.Forms.Label l_cursor;
        private System.Windows.Forms.Label l_gcode_3;
        private System.Windows.Forms.Label l_gcode_2;
        private System.Windows.Forms.Label l_gcode_1;
        private System.Windows.Forms.Label l_emissions_code;
        private System.Windows.Forms.Label l_parameter_group;
        private System.Windows.Forms.ComboBox cb_current_test;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label l_75pc_1pf;
        private System.Windows.Forms.Label l_75pc_08pf;
        private System.Windows.Forms.Label l_100pc_1pf;
        private System.Windows.Forms.Label l_100pc_08pf;
        private System.Windows.Forms.Label l_25pc_1pf;
        private System.Windows.Forms.Label l_25pc_08pf;
        private System.Windows.Forms.Label l_50pc_1pf;
        private System.Windows.Forms.Label l_50pc_08pf;
        private System.Windows.Forms.Label l_startup;
        private System.Windows.Forms.Label l_lse_startup;
        private System.Windows.Forms.Label l_BMEP;
        private System.Windows.Forms.Label l_lse_trans;
        private System.Windows.Forms.Label l_08pf_steady_state;
        private System.Windows.Forms.Label l_1pf_steady_state;
        private System.Windows.Forms.Label l_unloaded_steady_state;
        private System.Windows.Forms.TableLayoutPanel table_pf_tests;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label l_BMEP_08pf;
        private System.Windows.Forms.Panel panel2;
    }
}
