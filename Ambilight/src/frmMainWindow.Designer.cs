using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ambilight
{
    partial class frmMainWindow 
    {

        /// <summary>
        /// Variable nodig voor de Windows Forms-Designer
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Vormdesigncode

        /// <summary>
        /// Vereiste methode voor Designer-ondersteuning - wijzig de inhoud van deze methode niet
        /// met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainWindow));
            this.tmrCapture = new System.Windows.Forms.Timer(this.components);
            this.grbScreenCapture = new System.Windows.Forms.GroupBox();
            this.imgScreen = new System.Windows.Forms.PictureBox();
            this.systemIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.systemIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.dmxPlugin = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.conAero = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.conCaptureMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.conColorUpdate = new System.Windows.Forms.NumericUpDown();
            this.conMonitor = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.conColor = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.conRefreshRate = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.conPixelStepY = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.conPixelStepX = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.conAutoOffset = new System.Windows.Forms.CheckBox();
            this.conOffset = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInit = new System.Windows.Forms.Button();
            this.conStatus = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblRefreshRate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPageDevice = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnTestColor = new System.Windows.Forms.Button();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.tabPageFrames = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnTestColor2 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btnNewFrame = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.frameSelect = new System.Windows.Forms.ComboBox();
            this.btnEditFrame = new System.Windows.Forms.Button();
            this.tabPageStrobe = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.conStrobeDMXDimmerValue = new System.Windows.Forms.TrackBar();
            this.conStrobeDMXTriggerValueOff = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.conStrobeDMXTriggerValueFlash = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.conStrobeDMXModeValue = new System.Windows.Forms.NumericUpDown();
            this.conStrobeDMXMode = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.conStrobeDMXTrigger = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.conStrobeDMXDimmer = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.conStrobeUseFrames = new System.Windows.Forms.CheckBox();
            this.imgStobe = new System.Windows.Forms.Panel();
            this.conStrobeUse = new System.Windows.Forms.CheckBox();
            this.conStrobeFramesChanges = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.conStrobeColorChange = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.tabDMXValues = new System.Windows.Forms.TabPage();
            this.outputConfig = new System.Windows.Forms.Button();
            this.grbScreenCapture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgScreen)).BeginInit();
            this.systemIconMenu.SuspendLayout();
            this.grpConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conColorUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conRefreshRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conPixelStepY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conPixelStepX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conOffset)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabPageDevice.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.tabPageFrames.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageStrobe.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXDimmerValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXTriggerValueOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXTriggerValueFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXModeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXDimmer)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeFramesChanges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeColorChange)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrCapture
            // 
            this.tmrCapture.Interval = 20;
            this.tmrCapture.Tick += new System.EventHandler(this.tmrCapture_Tick);
            // 
            // grbScreenCapture
            // 
            this.grbScreenCapture.AutoSize = true;
            this.grbScreenCapture.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grbScreenCapture.Controls.Add(this.imgScreen);
            this.grbScreenCapture.Location = new System.Drawing.Point(12, 12);
            this.grbScreenCapture.Name = "grbScreenCapture";
            this.grbScreenCapture.Size = new System.Drawing.Size(212, 172);
            this.grbScreenCapture.TabIndex = 3;
            this.grbScreenCapture.TabStop = false;
            this.grbScreenCapture.Text = "Screen capture";
            // 
            // imgScreen
            // 
            this.imgScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgScreen.Location = new System.Drawing.Point(6, 19);
            this.imgScreen.Name = "imgScreen";
            this.imgScreen.Size = new System.Drawing.Size(200, 134);
            this.imgScreen.TabIndex = 4;
            this.imgScreen.TabStop = false;
            // 
            // systemIcon
            // 
            this.systemIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemIcon.Icon")));
            this.systemIcon.Tag = "Send the Light";
            this.systemIcon.Text = "Send the Light";
            this.systemIcon.Visible = true;
            this.systemIcon.DoubleClick += new System.EventHandler(this.systemIcon_DoubleClick);
            // 
            // systemIconMenu
            // 
            this.systemIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.systemIconMenu.Name = "systemIconMenu";
            this.systemIconMenu.Size = new System.Drawing.Size(104, 48);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.showToolStripMenuItem.Text = "Show";
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.outputConfig);
            this.grpConfig.Controls.Add(this.dmxPlugin);
            this.grpConfig.Controls.Add(this.label10);
            this.grpConfig.Controls.Add(this.conAero);
            this.grpConfig.Controls.Add(this.label24);
            this.grpConfig.Controls.Add(this.conCaptureMode);
            this.grpConfig.Controls.Add(this.label9);
            this.grpConfig.Controls.Add(this.conColorUpdate);
            this.grpConfig.Controls.Add(this.conMonitor);
            this.grpConfig.Controls.Add(this.label6);
            this.grpConfig.Controls.Add(this.conColor);
            this.grpConfig.Controls.Add(this.label5);
            this.grpConfig.Controls.Add(this.conRefreshRate);
            this.grpConfig.Controls.Add(this.label4);
            this.grpConfig.Controls.Add(this.conPixelStepY);
            this.grpConfig.Controls.Add(this.label3);
            this.grpConfig.Controls.Add(this.conPixelStepX);
            this.grpConfig.Controls.Add(this.label2);
            this.grpConfig.Controls.Add(this.conAutoOffset);
            this.grpConfig.Controls.Add(this.conOffset);
            this.grpConfig.Controls.Add(this.label1);
            this.grpConfig.Location = new System.Drawing.Point(6, 6);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(369, 207);
            this.grpConfig.TabIndex = 4;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "Configure";
            // 
            // dmxPlugin
            // 
            this.dmxPlugin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dmxPlugin.FormattingEnabled = true;
            this.dmxPlugin.Location = new System.Drawing.Point(206, 121);
            this.dmxPlugin.Name = "dmxPlugin";
            this.dmxPlugin.Size = new System.Drawing.Size(116, 21);
            this.dmxPlugin.TabIndex = 29;
            this.dmxPlugin.SelectedIndexChanged += new System.EventHandler(this.dmxPlugin_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(158, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 28;
            this.label10.Text = "Output";
            // 
            // conAero
            // 
            this.conAero.AutoSize = true;
            this.conAero.Location = new System.Drawing.Point(87, 175);
            this.conAero.Name = "conAero";
            this.conAero.Size = new System.Drawing.Size(84, 17);
            this.conAero.TabIndex = 27;
            this.conAero.Tag = "If you use Windows 7 or Vista, you can enable Aero with DirectX Mode. Sometime it " +
    "need a restart of the program";
            this.conAero.Text = "Enable Aero";
            this.conAero.UseVisualStyleBackColor = true;
            this.conAero.CheckedChanged += new System.EventHandler(this.conAero_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 151);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(73, 13);
            this.label24.TabIndex = 25;
            this.label24.Text = "Capture mode";
            // 
            // conCaptureMode
            // 
            this.conCaptureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conCaptureMode.FormattingEnabled = true;
            this.conCaptureMode.Location = new System.Drawing.Point(87, 148);
            this.conCaptureMode.Name = "conCaptureMode";
            this.conCaptureMode.Size = new System.Drawing.Size(270, 21);
            this.conCaptureMode.TabIndex = 26;
            this.conCaptureMode.SelectedIndexChanged += new System.EventHandler(this.conCaptureMode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Monitor";
            // 
            // conColorUpdate
            // 
            this.conColorUpdate.Location = new System.Drawing.Point(310, 70);
            this.conColorUpdate.Name = "conColorUpdate";
            this.conColorUpdate.Size = new System.Drawing.Size(47, 20);
            this.conColorUpdate.TabIndex = 13;
            this.conColorUpdate.ValueChanged += new System.EventHandler(this.conColorUpdate_ValueChanged);
            // 
            // conMonitor
            // 
            this.conMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.conMonitor.FormattingEnabled = true;
            this.conMonitor.Location = new System.Drawing.Point(87, 121);
            this.conMonitor.Name = "conMonitor";
            this.conMonitor.Size = new System.Drawing.Size(47, 21);
            this.conMonitor.TabIndex = 22;
            this.conMonitor.SelectedIndexChanged += new System.EventHandler(this.conMonitor_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(158, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Usage of previous colors";
            // 
            // conColor
            // 
            this.conColor.Location = new System.Drawing.Point(87, 70);
            this.conColor.Name = "conColor";
            this.conColor.Size = new System.Drawing.Size(47, 20);
            this.conColor.TabIndex = 11;
            this.conColor.ValueChanged += new System.EventHandler(this.conColor_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Color";
            // 
            // conRefreshRate
            // 
            this.conRefreshRate.Location = new System.Drawing.Point(87, 96);
            this.conRefreshRate.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.conRefreshRate.Name = "conRefreshRate";
            this.conRefreshRate.Size = new System.Drawing.Size(47, 20);
            this.conRefreshRate.TabIndex = 9;
            this.conRefreshRate.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.conRefreshRate.ValueChanged += new System.EventHandler(this.conRefreshRate_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Timer interval";
            // 
            // conPixelStepY
            // 
            this.conPixelStepY.Location = new System.Drawing.Point(310, 43);
            this.conPixelStepY.Name = "conPixelStepY";
            this.conPixelStepY.Size = new System.Drawing.Size(47, 20);
            this.conPixelStepY.TabIndex = 7;
            this.conPixelStepY.ValueChanged += new System.EventHandler(this.conPixelStepY_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Pixel step Y";
            // 
            // conPixelStepX
            // 
            this.conPixelStepX.Location = new System.Drawing.Point(87, 44);
            this.conPixelStepX.Name = "conPixelStepX";
            this.conPixelStepX.Size = new System.Drawing.Size(47, 20);
            this.conPixelStepX.TabIndex = 5;
            this.conPixelStepX.ValueChanged += new System.EventHandler(this.conPixelStepX_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Pixel step X";
            // 
            // conAutoOffset
            // 
            this.conAutoOffset.AutoSize = true;
            this.conAutoOffset.Location = new System.Drawing.Point(158, 20);
            this.conAutoOffset.Name = "conAutoOffset";
            this.conAutoOffset.Size = new System.Drawing.Size(77, 17);
            this.conAutoOffset.TabIndex = 3;
            this.conAutoOffset.Tag = "When you play a movie, change offset automatically to remove the black bars.";
            this.conAutoOffset.Text = "Auto offset";
            this.conAutoOffset.UseVisualStyleBackColor = true;
            this.conAutoOffset.CheckedChanged += new System.EventHandler(this.conAutoOffset_CheckedChanged);
            // 
            // conOffset
            // 
            this.conOffset.Location = new System.Drawing.Point(87, 18);
            this.conOffset.Maximum = new decimal(new int[] {
            1280,
            0,
            0,
            0});
            this.conOffset.Name = "conOffset";
            this.conOffset.Size = new System.Drawing.Size(47, 20);
            this.conOffset.TabIndex = 2;
            this.conOffset.ValueChanged += new System.EventHandler(this.conOffset_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Offset in pixels";
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(254, 184);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(121, 29);
            this.btnInit.TabIndex = 16;
            this.btnInit.Text = "Search for device";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // conStatus
            // 
            this.conStatus.AutoSize = true;
            this.conStatus.Location = new System.Drawing.Point(137, 24);
            this.conStatus.Name = "conStatus";
            this.conStatus.Size = new System.Drawing.Size(86, 13);
            this.conStatus.TabIndex = 15;
            this.conStatus.Text = "No device found";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Status";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblRefreshRate);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.conStatus);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 78);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Open DMX Device Information";
            // 
            // lblRefreshRate
            // 
            this.lblRefreshRate.AutoSize = true;
            this.lblRefreshRate.Location = new System.Drawing.Point(137, 46);
            this.lblRefreshRate.Name = "lblRefreshRate";
            this.lblRefreshRate.Size = new System.Drawing.Size(13, 13);
            this.lblRefreshRate.TabIndex = 17;
            this.lblRefreshRate.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "DMX Refresh rate (Hz)";
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabPageDevice);
            this.tab.Controls.Add(this.tabPageConfig);
            this.tab.Controls.Add(this.tabPageFrames);
            this.tab.Controls.Add(this.tabPageStrobe);
            this.tab.Controls.Add(this.tabDMXValues);
            this.tab.Location = new System.Drawing.Point(230, 12);
            this.tab.Multiline = true;
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(399, 245);
            this.tab.TabIndex = 8;
            // 
            // tabPageDevice
            // 
            this.tabPageDevice.Controls.Add(this.groupBox5);
            this.tabPageDevice.Controls.Add(this.btnInit);
            this.tabPageDevice.Controls.Add(this.groupBox2);
            this.tabPageDevice.Controls.Add(this.btnTestColor);
            this.tabPageDevice.Location = new System.Drawing.Point(4, 22);
            this.tabPageDevice.Name = "tabPageDevice";
            this.tabPageDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDevice.Size = new System.Drawing.Size(391, 219);
            this.tabPageDevice.TabIndex = 3;
            this.tabPageDevice.Text = "Information";
            this.tabPageDevice.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblRefresh);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Location = new System.Drawing.Point(4, 91);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(371, 87);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Send the Light";
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Location = new System.Drawing.Point(139, 27);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(13, 13);
            this.lblRefresh.TabIndex = 1;
            this.lblRefresh.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Refresh rate (Hz)";
            // 
            // btnTestColor
            // 
            this.btnTestColor.ImageIndex = 0;
            this.btnTestColor.ImageList = this.imgList;
            this.btnTestColor.Location = new System.Drawing.Point(219, 184);
            this.btnTestColor.Name = "btnTestColor";
            this.btnTestColor.Size = new System.Drawing.Size(29, 29);
            this.btnTestColor.TabIndex = 9;
            this.btnTestColor.Tag = "Color frames test";
            this.btnTestColor.Text = " ";
            this.btnTestColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestColor.UseVisualStyleBackColor = true;
            this.btnTestColor.Click += new System.EventHandler(this.btnTestColor_Click);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "color_wheel.png");
            this.imgList.Images.SetKeyName(1, "wrench.png");
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.grpConfig);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfig.Size = new System.Drawing.Size(391, 219);
            this.tabPageConfig.TabIndex = 2;
            this.tabPageConfig.Text = "Configure";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // tabPageFrames
            // 
            this.tabPageFrames.Controls.Add(this.groupBox1);
            this.tabPageFrames.Location = new System.Drawing.Point(4, 22);
            this.tabPageFrames.Name = "tabPageFrames";
            this.tabPageFrames.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFrames.Size = new System.Drawing.Size(391, 219);
            this.tabPageFrames.TabIndex = 0;
            this.tabPageFrames.Text = "Frames";
            this.tabPageFrames.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnTestColor2);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.btnNewFrame);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.frameSelect);
            this.groupBox1.Controls.Add(this.btnEditFrame);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 88);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Frames";
            // 
            // btnTestColor2
            // 
            this.btnTestColor2.ImageKey = "color_wheel.png";
            this.btnTestColor2.ImageList = this.imgList;
            this.btnTestColor2.Location = new System.Drawing.Point(334, 47);
            this.btnTestColor2.Name = "btnTestColor2";
            this.btnTestColor2.Size = new System.Drawing.Size(29, 29);
            this.btnTestColor2.TabIndex = 22;
            this.btnTestColor2.Tag = "Color frames test";
            this.btnTestColor2.Text = " ";
            this.btnTestColor2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestColor2.UseVisualStyleBackColor = true;
            this.btnTestColor2.Click += new System.EventHandler(this.btnTestColor2_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "Action";
            // 
            // btnNewFrame
            // 
            this.btnNewFrame.Location = new System.Drawing.Point(253, 47);
            this.btnNewFrame.Name = "btnNewFrame";
            this.btnNewFrame.Size = new System.Drawing.Size(75, 29);
            this.btnNewFrame.TabIndex = 19;
            this.btnNewFrame.Text = "New Frame";
            this.btnNewFrame.UseVisualStyleBackColor = true;
            this.btnNewFrame.Click += new System.EventHandler(this.btnNewFrame_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(162, 47);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(63, 29);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "Delete";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Frame selection";
            // 
            // frameSelect
            // 
            this.frameSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frameSelect.FormattingEnabled = true;
            this.frameSelect.Location = new System.Drawing.Point(93, 19);
            this.frameSelect.Name = "frameSelect";
            this.frameSelect.Size = new System.Drawing.Size(270, 21);
            this.frameSelect.TabIndex = 18;
            // 
            // btnEditFrame
            // 
            this.btnEditFrame.Location = new System.Drawing.Point(93, 47);
            this.btnEditFrame.Name = "btnEditFrame";
            this.btnEditFrame.Size = new System.Drawing.Size(63, 29);
            this.btnEditFrame.TabIndex = 17;
            this.btnEditFrame.Text = "Edit";
            this.btnEditFrame.UseVisualStyleBackColor = true;
            this.btnEditFrame.Click += new System.EventHandler(this.btnEditFrame_Click);
            // 
            // tabPageStrobe
            // 
            this.tabPageStrobe.Controls.Add(this.groupBox4);
            this.tabPageStrobe.Controls.Add(this.groupBox3);
            this.tabPageStrobe.Location = new System.Drawing.Point(4, 22);
            this.tabPageStrobe.Name = "tabPageStrobe";
            this.tabPageStrobe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStrobe.Size = new System.Drawing.Size(391, 219);
            this.tabPageStrobe.TabIndex = 1;
            this.tabPageStrobe.Text = "Strobe";
            this.tabPageStrobe.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.conStrobeDMXDimmerValue);
            this.groupBox4.Controls.Add(this.conStrobeDMXTriggerValueOff);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.conStrobeDMXTriggerValueFlash);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.conStrobeDMXModeValue);
            this.groupBox4.Controls.Add(this.conStrobeDMXMode);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.conStrobeDMXTrigger);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.conStrobeDMXDimmer);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Location = new System.Drawing.Point(7, 89);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(368, 124);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "DMX Strobe Settings";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(187, 21);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 13);
            this.label23.TabIndex = 43;
            this.label23.Text = "Value";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(6, 94);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(233, 13);
            this.label22.TabIndex = 42;
            this.label22.Text = "If you don\'t need an address, set the value to \'0\'";
            // 
            // conStrobeDMXDimmerValue
            // 
            this.conStrobeDMXDimmerValue.AutoSize = false;
            this.conStrobeDMXDimmerValue.BackColor = System.Drawing.SystemColors.Window;
            this.conStrobeDMXDimmerValue.Location = new System.Drawing.Point(227, 19);
            this.conStrobeDMXDimmerValue.Maximum = 255;
            this.conStrobeDMXDimmerValue.Name = "conStrobeDMXDimmerValue";
            this.conStrobeDMXDimmerValue.Size = new System.Drawing.Size(135, 20);
            this.conStrobeDMXDimmerValue.TabIndex = 39;
            this.conStrobeDMXDimmerValue.TickStyle = System.Windows.Forms.TickStyle.None;
            this.conStrobeDMXDimmerValue.Value = 255;
            this.conStrobeDMXDimmerValue.Scroll += new System.EventHandler(this.conStrobeDMXDimmerValue_Scroll);
            // 
            // conStrobeDMXTriggerValueOff
            // 
            this.conStrobeDMXTriggerValueOff.Location = new System.Drawing.Point(214, 46);
            this.conStrobeDMXTriggerValueOff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conStrobeDMXTriggerValueOff.Name = "conStrobeDMXTriggerValueOff";
            this.conStrobeDMXTriggerValueOff.Size = new System.Drawing.Size(47, 20);
            this.conStrobeDMXTriggerValueOff.TabIndex = 37;
            this.conStrobeDMXTriggerValueOff.ValueChanged += new System.EventHandler(this.conStrobeDMXTriggerValueOff_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(187, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(21, 13);
            this.label21.TabIndex = 38;
            this.label21.Text = "Off";
            // 
            // conStrobeDMXTriggerValueFlash
            // 
            this.conStrobeDMXTriggerValueFlash.Location = new System.Drawing.Point(315, 45);
            this.conStrobeDMXTriggerValueFlash.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conStrobeDMXTriggerValueFlash.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.conStrobeDMXTriggerValueFlash.Name = "conStrobeDMXTriggerValueFlash";
            this.conStrobeDMXTriggerValueFlash.Size = new System.Drawing.Size(47, 20);
            this.conStrobeDMXTriggerValueFlash.TabIndex = 35;
            this.conStrobeDMXTriggerValueFlash.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conStrobeDMXTriggerValueFlash.ValueChanged += new System.EventHandler(this.conStrobeDMXTriggerValueFlash_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(267, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 13);
            this.label20.TabIndex = 36;
            this.label20.Text = "Flash";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(187, 73);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "Single flash mode value";
            // 
            // conStrobeDMXModeValue
            // 
            this.conStrobeDMXModeValue.Location = new System.Drawing.Point(315, 71);
            this.conStrobeDMXModeValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conStrobeDMXModeValue.Name = "conStrobeDMXModeValue";
            this.conStrobeDMXModeValue.Size = new System.Drawing.Size(47, 20);
            this.conStrobeDMXModeValue.TabIndex = 33;
            this.conStrobeDMXModeValue.ValueChanged += new System.EventHandler(this.conStrobeDMXModeValue_ValueChanged);
            // 
            // conStrobeDMXMode
            // 
            this.conStrobeDMXMode.Location = new System.Drawing.Point(126, 71);
            this.conStrobeDMXMode.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conStrobeDMXMode.Name = "conStrobeDMXMode";
            this.conStrobeDMXMode.Size = new System.Drawing.Size(47, 20);
            this.conStrobeDMXMode.TabIndex = 29;
            this.conStrobeDMXMode.ValueChanged += new System.EventHandler(this.conStrobeDMXMode_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 73);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 13);
            this.label17.TabIndex = 32;
            this.label17.Text = "Address mode";
            // 
            // conStrobeDMXTrigger
            // 
            this.conStrobeDMXTrigger.Location = new System.Drawing.Point(126, 45);
            this.conStrobeDMXTrigger.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conStrobeDMXTrigger.Name = "conStrobeDMXTrigger";
            this.conStrobeDMXTrigger.Size = new System.Drawing.Size(47, 20);
            this.conStrobeDMXTrigger.TabIndex = 28;
            this.conStrobeDMXTrigger.ValueChanged += new System.EventHandler(this.conStrobeDMXTrigger_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 47);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 13);
            this.label16.TabIndex = 31;
            this.label16.Text = "Address trigger";
            // 
            // conStrobeDMXDimmer
            // 
            this.conStrobeDMXDimmer.Location = new System.Drawing.Point(127, 19);
            this.conStrobeDMXDimmer.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conStrobeDMXDimmer.Name = "conStrobeDMXDimmer";
            this.conStrobeDMXDimmer.Size = new System.Drawing.Size(47, 20);
            this.conStrobeDMXDimmer.TabIndex = 27;
            this.conStrobeDMXDimmer.ValueChanged += new System.EventHandler(this.conStrobeDMXDimmer_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(81, 13);
            this.label18.TabIndex = 30;
            this.label18.Text = "Address dimmer";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.conStrobeUseFrames);
            this.groupBox3.Controls.Add(this.imgStobe);
            this.groupBox3.Controls.Add(this.conStrobeUse);
            this.groupBox3.Controls.Add(this.conStrobeFramesChanges);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.conStrobeColorChange);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(369, 77);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Strobe settings";
            // 
            // conStrobeUseFrames
            // 
            this.conStrobeUseFrames.AutoSize = true;
            this.conStrobeUseFrames.Checked = true;
            this.conStrobeUseFrames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.conStrobeUseFrames.Location = new System.Drawing.Point(128, 23);
            this.conStrobeUseFrames.Name = "conStrobeUseFrames";
            this.conStrobeUseFrames.Size = new System.Drawing.Size(116, 17);
            this.conStrobeUseFrames.TabIndex = 30;
            this.conStrobeUseFrames.Tag = "";
            this.conStrobeUseFrames.Text = "Use frames to flash";
            this.conStrobeUseFrames.UseVisualStyleBackColor = true;
            this.conStrobeUseFrames.CheckedChanged += new System.EventHandler(this.conStrobeUseFrames_CheckedChanged);
            // 
            // imgStobe
            // 
            this.imgStobe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgStobe.Location = new System.Drawing.Point(341, 19);
            this.imgStobe.Name = "imgStobe";
            this.imgStobe.Size = new System.Drawing.Size(22, 21);
            this.imgStobe.TabIndex = 29;
            this.imgStobe.Tag = "Flash when there is a flash detected";
            // 
            // conStrobeUse
            // 
            this.conStrobeUse.AutoSize = true;
            this.conStrobeUse.Location = new System.Drawing.Point(9, 24);
            this.conStrobeUse.Name = "conStrobeUse";
            this.conStrobeUse.Size = new System.Drawing.Size(117, 17);
            this.conStrobeUse.TabIndex = 25;
            this.conStrobeUse.Tag = "";
            this.conStrobeUse.Text = "Use flash detection";
            this.conStrobeUse.UseVisualStyleBackColor = true;
            this.conStrobeUse.CheckedChanged += new System.EventHandler(this.conStrobeUse_CheckedChanged);
            // 
            // conStrobeFramesChanges
            // 
            this.conStrobeFramesChanges.Location = new System.Drawing.Point(316, 48);
            this.conStrobeFramesChanges.Name = "conStrobeFramesChanges";
            this.conStrobeFramesChanges.Size = new System.Drawing.Size(47, 20);
            this.conStrobeFramesChanges.TabIndex = 28;
            this.conStrobeFramesChanges.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.conStrobeFramesChanges.ValueChanged += new System.EventHandler(this.conStrobeFramesChanges_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(188, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Screen changes (%)";
            // 
            // conStrobeColorChange
            // 
            this.conStrobeColorChange.Location = new System.Drawing.Point(128, 48);
            this.conStrobeColorChange.Name = "conStrobeColorChange";
            this.conStrobeColorChange.Size = new System.Drawing.Size(47, 20);
            this.conStrobeColorChange.TabIndex = 26;
            this.conStrobeColorChange.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.conStrobeColorChange.ValueChanged += new System.EventHandler(this.conStrobeColorChange_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Color changes (%)";
            // 
            // tabDMXValues
            // 
            this.tabDMXValues.Location = new System.Drawing.Point(4, 22);
            this.tabDMXValues.Name = "tabDMXValues";
            this.tabDMXValues.Padding = new System.Windows.Forms.Padding(3);
            this.tabDMXValues.Size = new System.Drawing.Size(391, 219);
            this.tabDMXValues.TabIndex = 4;
            this.tabDMXValues.Text = "DMX Overview";
            this.tabDMXValues.UseVisualStyleBackColor = true;
            // 
            // outputConfig
            // 
            this.outputConfig.ImageIndex = 1;
            this.outputConfig.ImageList = this.imgList;
            this.outputConfig.Location = new System.Drawing.Point(328, 112);
            this.outputConfig.Name = "outputConfig";
            this.outputConfig.Size = new System.Drawing.Size(29, 30);
            this.outputConfig.TabIndex = 30;
            this.outputConfig.UseVisualStyleBackColor = true;
            this.outputConfig.Click += new System.EventHandler(this.outputPlugin_Click);
            // 
            // frmMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(641, 262);
            this.Controls.Add(this.grbScreenCapture);
            this.Controls.Add(this.tab);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMainWindow";
            this.Text = "Send the Light";
            this.Load += new System.EventHandler(this.frmMainWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainWindow_FormClosing);
            this.Resize += new System.EventHandler(this.frmMainWindow_Resize);
            this.grbScreenCapture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgScreen)).EndInit();
            this.systemIconMenu.ResumeLayout(false);
            this.grpConfig.ResumeLayout(false);
            this.grpConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conColorUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conRefreshRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conPixelStepY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conPixelStepX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conOffset)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab.ResumeLayout(false);
            this.tabPageDevice.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageConfig.ResumeLayout(false);
            this.tabPageFrames.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageStrobe.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXDimmerValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXTriggerValueOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXTriggerValueFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXModeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeDMXDimmer)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeFramesChanges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conStrobeColorChange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Timer tmrCapture;
        private GroupBox grbScreenCapture;
        private PictureBox imgScreen;
        private NotifyIcon systemIcon;
        private ContextMenuStrip systemIconMenu;
        private ToolStripMenuItem showToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        
        private GroupBox grpConfig;
        private CheckBox conAutoOffset;
        private NumericUpDown conOffset;
        private Label label1;
        private NumericUpDown conPixelStepY;
        private Label label3;
        private NumericUpDown conPixelStepX;
        private Label label2;
        private NumericUpDown conColor;
        private Label label5;
        private NumericUpDown conRefreshRate;
        private Label label4;
        private NumericUpDown conColorUpdate;
        private Label label6;
        private Label conStatus;
        private Label label7;
        private Button btnInit;
        private GroupBox groupBox2;
        private Label label9;
        private ComboBox conMonitor;
        private TabPage tabPageFrames;
        private TabPage tabPageStrobe;
        private GroupBox groupBox1;
        private Button btnRemove;
        private Button btnNewFrame;
        private Label label8;
        private ComboBox frameSelect;
        private Button btnEditFrame;
        private GroupBox groupBox3;
        private Panel imgStobe;
        private CheckBox conStrobeUse;
        private NumericUpDown conStrobeFramesChanges;
        private Label label12;
        private NumericUpDown conStrobeColorChange;
        private Label label11;
        private TabPage tabPageConfig;
        private TabPage tabPageDevice;
        private Label label13;
        private Label lblRefreshRate;
        private Label label15;
        private GroupBox groupBox4;
        protected internal NumericUpDown conStrobeDMXMode;
        private Label label17;
        protected internal NumericUpDown conStrobeDMXTrigger;
        private Label label16;
        protected internal NumericUpDown conStrobeDMXDimmer;
        private Label label18;
        protected internal NumericUpDown conStrobeDMXTriggerValueOff;
        private Label label21;
        protected internal NumericUpDown conStrobeDMXTriggerValueFlash;
        private Label label20;
        private Label label19;
        protected internal NumericUpDown conStrobeDMXModeValue;
        private CheckBox conStrobeUseFrames;
        private TrackBar conStrobeDMXDimmerValue;
        private Label label22;
        private GroupBox groupBox5;
        private Label label14;
        private Label lblRefresh;
        private Label label23;
        private TabPage tabDMXValues;
        private ImageList imgList;
        private Button btnTestColor2;
        private Button btnTestColor;
        private Label label24;
        private ComboBox conCaptureMode;
        private CheckBox conAero;
        protected internal TabControl tab;
        private ComboBox dmxPlugin;
        private Label label10;
        private Button outputConfig;
        
    }
}
