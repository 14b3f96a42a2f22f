namespace Ambilight
{
    partial class frmFrame
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.conName = new System.Windows.Forms.TextBox();
            this.lblDMXRed = new System.Windows.Forms.Label();
            this.conDMXRed = new System.Windows.Forms.NumericUpDown();
            this.lblDMXGreen = new System.Windows.Forms.Label();
            this.conDMXGreen = new System.Windows.Forms.NumericUpDown();
            this.lblDMXBlue = new System.Windows.Forms.Label();
            this.conDMXBlue = new System.Windows.Forms.NumericUpDown();
            this.lblDimmerAddress = new System.Windows.Forms.Label();
            this.conDimmerAddress = new System.Windows.Forms.NumericUpDown();
            this.lblDimmerValue = new System.Windows.Forms.Label();
            this.conDimmerValue = new System.Windows.Forms.NumericUpDown();
            this.lblDimmerTriggerValue = new System.Windows.Forms.Label();
            this.conDimmerTriggerValue = new System.Windows.Forms.NumericUpDown();
            this.lblLeftX = new System.Windows.Forms.Label();
            this.conLeftX = new System.Windows.Forms.NumericUpDown();
            this.lblLeftY = new System.Windows.Forms.Label();
            this.conLeftY = new System.Windows.Forms.NumericUpDown();
            this.lblBottomX = new System.Windows.Forms.Label();
            this.conBottomX = new System.Windows.Forms.NumericUpDown();
            this.lblBottomY = new System.Windows.Forms.Label();
            this.conBottomY = new System.Windows.Forms.NumericUpDown();
            this.lblRedBalance = new System.Windows.Forms.Label();
            this.conRedBalance = new System.Windows.Forms.NumericUpDown();
            this.lblGreenBalance = new System.Windows.Forms.Label();
            this.conGreenBalance = new System.Windows.Forms.NumericUpDown();
            this.lblBlueBalance = new System.Windows.Forms.Label();
            this.conBlueBalance = new System.Windows.Forms.NumericUpDown();
            this.conDimmerAsStrobe = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.conDMXRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDMXGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDMXBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDimmerAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDimmerValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDimmerTriggerValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conLeftX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conLeftY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conBottomX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conBottomY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conRedBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conGreenBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conBlueBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // conName
            // 
            this.conName.Location = new System.Drawing.Point(122, 15);
            this.conName.Name = "conName";
            this.conName.Size = new System.Drawing.Size(90, 20);
            this.conName.TabIndex = 1;
            // 
            // lblDMXRed
            // 
            this.lblDMXRed.AutoSize = true;
            this.lblDMXRed.Location = new System.Drawing.Point(12, 43);
            this.lblDMXRed.Name = "lblDMXRed";
            this.lblDMXRed.Size = new System.Drawing.Size(100, 13);
            this.lblDMXRed.TabIndex = 2;
            this.lblDMXRed.Text = "Red address";
            // 
            // conDMXRed
            // 
            this.conDMXRed.Location = new System.Drawing.Point(122, 41);
            this.conDMXRed.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conDMXRed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.conDMXRed.Name = "conDMXRed";
            this.conDMXRed.Size = new System.Drawing.Size(90, 20);
            this.conDMXRed.TabIndex = 3;
            this.conDMXRed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDMXGreen
            // 
            this.lblDMXGreen.AutoSize = true;
            this.lblDMXGreen.Location = new System.Drawing.Point(12, 69);
            this.lblDMXGreen.Name = "lblDMXGreen";
            this.lblDMXGreen.Size = new System.Drawing.Size(100, 13);
            this.lblDMXGreen.TabIndex = 4;
            this.lblDMXGreen.Text = "Green address";
            // 
            // conDMXGreen
            // 
            this.conDMXGreen.Location = new System.Drawing.Point(122, 67);
            this.conDMXGreen.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conDMXGreen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.conDMXGreen.Name = "conDMXGreen";
            this.conDMXGreen.Size = new System.Drawing.Size(90, 20);
            this.conDMXGreen.TabIndex = 5;
            this.conDMXGreen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDMXBlue
            // 
            this.lblDMXBlue.AutoSize = true;
            this.lblDMXBlue.Location = new System.Drawing.Point(12, 95);
            this.lblDMXBlue.Name = "lblDMXBlue";
            this.lblDMXBlue.Size = new System.Drawing.Size(100, 13);
            this.lblDMXBlue.TabIndex = 6;
            this.lblDMXBlue.Text = "Blue address";
            // 
            // conDMXBlue
            // 
            this.conDMXBlue.Location = new System.Drawing.Point(122, 93);
            this.conDMXBlue.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conDMXBlue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.conDMXBlue.Name = "conDMXBlue";
            this.conDMXBlue.Size = new System.Drawing.Size(90, 20);
            this.conDMXBlue.TabIndex = 7;
            this.conDMXBlue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDimmerAddress
            // 
            this.lblDimmerAddress.AutoSize = true;
            this.lblDimmerAddress.Location = new System.Drawing.Point(12, 121);
            this.lblDimmerAddress.Name = "lblDimmerAddress";
            this.lblDimmerAddress.Size = new System.Drawing.Size(100, 13);
            this.lblDimmerAddress.TabIndex = 8;
            this.lblDimmerAddress.Text = "Dimmer address";
            // 
            // conDimmerAddress
            // 
            this.conDimmerAddress.Location = new System.Drawing.Point(122, 119);
            this.conDimmerAddress.Maximum = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.conDimmerAddress.Name = "conDimmerAddress";
            this.conDimmerAddress.Size = new System.Drawing.Size(90, 20);
            this.conDimmerAddress.TabIndex = 9;
            // 
            // lblDimmerValue
            // 
            this.lblDimmerValue.AutoSize = true;
            this.lblDimmerValue.Location = new System.Drawing.Point(12, 147);
            this.lblDimmerValue.Name = "lblDimmerValue";
            this.lblDimmerValue.Size = new System.Drawing.Size(100, 13);
            this.lblDimmerValue.TabIndex = 10;
            this.lblDimmerValue.Text = "Dimmer value";
            // 
            // conDimmerValue
            // 
            this.conDimmerValue.Location = new System.Drawing.Point(122, 145);
            this.conDimmerValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conDimmerValue.Name = "conDimmerValue";
            this.conDimmerValue.Size = new System.Drawing.Size(90, 20);
            this.conDimmerValue.TabIndex = 11;
            this.conDimmerValue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblDimmerTriggerValue
            // 
            this.lblDimmerTriggerValue.AutoSize = true;
            this.lblDimmerTriggerValue.Location = new System.Drawing.Point(12, 173);
            this.lblDimmerTriggerValue.Name = "lblDimmerTriggerValue";
            this.lblDimmerTriggerValue.Size = new System.Drawing.Size(100, 13);
            this.lblDimmerTriggerValue.TabIndex = 12;
            this.lblDimmerTriggerValue.Text = "Trigger value";
            // 
            // conDimmerTriggerValue
            // 
            this.conDimmerTriggerValue.Location = new System.Drawing.Point(122, 171);
            this.conDimmerTriggerValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conDimmerTriggerValue.Name = "conDimmerTriggerValue";
            this.conDimmerTriggerValue.Size = new System.Drawing.Size(90, 20);
            this.conDimmerTriggerValue.TabIndex = 13;
            // 
            // lblLeftX
            // 
            this.lblLeftX.AutoSize = true;
            this.lblLeftX.Location = new System.Drawing.Point(232, 17);
            this.lblLeftX.Name = "lblLeftX";
            this.lblLeftX.Size = new System.Drawing.Size(100, 13);
            this.lblLeftX.TabIndex = 14;
            this.lblLeftX.Text = "Upper left X (%)";
            // 
            // conLeftX
            // 
            this.conLeftX.Location = new System.Drawing.Point(342, 15);
            this.conLeftX.Name = "conLeftX";
            this.conLeftX.Size = new System.Drawing.Size(90, 20);
            this.conLeftX.TabIndex = 15;
            // 
            // lblLeftY
            // 
            this.lblLeftY.AutoSize = true;
            this.lblLeftY.Location = new System.Drawing.Point(232, 43);
            this.lblLeftY.Name = "lblLeftY";
            this.lblLeftY.Size = new System.Drawing.Size(100, 13);
            this.lblLeftY.TabIndex = 16;
            this.lblLeftY.Text = "Upper left Y (%)";
            // 
            // conLeftY
            // 
            this.conLeftY.Location = new System.Drawing.Point(342, 41);
            this.conLeftY.Name = "conLeftY";
            this.conLeftY.Size = new System.Drawing.Size(90, 20);
            this.conLeftY.TabIndex = 17;
            // 
            // lblBottomX
            // 
            this.lblBottomX.AutoSize = true;
            this.lblBottomX.Location = new System.Drawing.Point(232, 69);
            this.lblBottomX.Name = "lblBottomX";
            this.lblBottomX.Size = new System.Drawing.Size(100, 13);
            this.lblBottomX.TabIndex = 18;
            this.lblBottomX.Text = "Bottom right X (%)";
            // 
            // conBottomX
            // 
            this.conBottomX.Location = new System.Drawing.Point(342, 67);
            this.conBottomX.Name = "conBottomX";
            this.conBottomX.Size = new System.Drawing.Size(90, 20);
            this.conBottomX.TabIndex = 19;
            // 
            // lblBottomY
            // 
            this.lblBottomY.AutoSize = true;
            this.lblBottomY.Location = new System.Drawing.Point(232, 95);
            this.lblBottomY.Name = "lblBottomY";
            this.lblBottomY.Size = new System.Drawing.Size(100, 13);
            this.lblBottomY.TabIndex = 20;
            this.lblBottomY.Text = "Bottom right Y (%)";
            // 
            // conBottomY
            // 
            this.conBottomY.Location = new System.Drawing.Point(342, 93);
            this.conBottomY.Name = "conBottomY";
            this.conBottomY.Size = new System.Drawing.Size(90, 20);
            this.conBottomY.TabIndex = 21;
            // 
            // lblRedBalance
            // 
            this.lblRedBalance.AutoSize = true;
            this.lblRedBalance.Location = new System.Drawing.Point(232, 121);
            this.lblRedBalance.Name = "lblRedBalance";
            this.lblRedBalance.Size = new System.Drawing.Size(100, 13);
            this.lblRedBalance.TabIndex = 22;
            this.lblRedBalance.Text = "Red balance";
            // 
            // conRedBalance
            // 
            this.conRedBalance.Location = new System.Drawing.Point(342, 119);
            this.conRedBalance.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conRedBalance.Name = "conRedBalance";
            this.conRedBalance.Size = new System.Drawing.Size(90, 20);
            this.conRedBalance.TabIndex = 23;
            this.conRedBalance.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblGreenBalance
            // 
            this.lblGreenBalance.AutoSize = true;
            this.lblGreenBalance.Location = new System.Drawing.Point(232, 147);
            this.lblGreenBalance.Name = "lblGreenBalance";
            this.lblGreenBalance.Size = new System.Drawing.Size(100, 13);
            this.lblGreenBalance.TabIndex = 24;
            this.lblGreenBalance.Text = "Green balance";
            // 
            // conGreenBalance
            // 
            this.conGreenBalance.Location = new System.Drawing.Point(342, 145);
            this.conGreenBalance.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conGreenBalance.Name = "conGreenBalance";
            this.conGreenBalance.Size = new System.Drawing.Size(90, 20);
            this.conGreenBalance.TabIndex = 25;
            this.conGreenBalance.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // lblBlueBalance
            // 
            this.lblBlueBalance.AutoSize = true;
            this.lblBlueBalance.Location = new System.Drawing.Point(232, 173);
            this.lblBlueBalance.Name = "lblBlueBalance";
            this.lblBlueBalance.Size = new System.Drawing.Size(100, 13);
            this.lblBlueBalance.TabIndex = 26;
            this.lblBlueBalance.Text = "Blue balance";
            // 
            // conBlueBalance
            // 
            this.conBlueBalance.Location = new System.Drawing.Point(342, 171);
            this.conBlueBalance.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.conBlueBalance.Name = "conBlueBalance";
            this.conBlueBalance.Size = new System.Drawing.Size(90, 20);
            this.conBlueBalance.TabIndex = 27;
            this.conBlueBalance.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // conDimmerAsStrobe
            // 
            this.conDimmerAsStrobe.AutoSize = true;
            this.conDimmerAsStrobe.Location = new System.Drawing.Point(12, 197);
            this.conDimmerAsStrobe.Name = "conDimmerAsStrobe";
            this.conDimmerAsStrobe.Size = new System.Drawing.Size(150, 17);
            this.conDimmerAsStrobe.TabIndex = 28;
            this.conDimmerAsStrobe.Text = "Use the dimmer as strobe";
            this.conDimmerAsStrobe.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(232, 197);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(342, 197);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmFrame
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 232);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.conDimmerAsStrobe);
            this.Controls.Add(this.conBlueBalance);
            this.Controls.Add(this.lblBlueBalance);
            this.Controls.Add(this.conGreenBalance);
            this.Controls.Add(this.lblGreenBalance);
            this.Controls.Add(this.conRedBalance);
            this.Controls.Add(this.lblRedBalance);
            this.Controls.Add(this.conBottomY);
            this.Controls.Add(this.lblBottomY);
            this.Controls.Add(this.conBottomX);
            this.Controls.Add(this.lblBottomX);
            this.Controls.Add(this.conLeftY);
            this.Controls.Add(this.lblLeftY);
            this.Controls.Add(this.conLeftX);
            this.Controls.Add(this.lblLeftX);
            this.Controls.Add(this.conDimmerTriggerValue);
            this.Controls.Add(this.lblDimmerTriggerValue);
            this.Controls.Add(this.conDimmerValue);
            this.Controls.Add(this.lblDimmerValue);
            this.Controls.Add(this.conDimmerAddress);
            this.Controls.Add(this.lblDimmerAddress);
            this.Controls.Add(this.conDMXBlue);
            this.Controls.Add(this.lblDMXBlue);
            this.Controls.Add(this.conDMXGreen);
            this.Controls.Add(this.lblDMXGreen);
            this.Controls.Add(this.conDMXRed);
            this.Controls.Add(this.lblDMXRed);
            this.Controls.Add(this.conName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFrame";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frame";
            ((System.ComponentModel.ISupportInitialize)(this.conDMXRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDMXGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDMXBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDimmerAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDimmerValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conDimmerTriggerValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conLeftX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conLeftY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conBottomX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conBottomY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conRedBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conGreenBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conBlueBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        public System.Windows.Forms.TextBox conName;
        private System.Windows.Forms.Label lblDMXRed;
        public System.Windows.Forms.NumericUpDown conDMXRed;
        private System.Windows.Forms.Label lblDMXGreen;
        public System.Windows.Forms.NumericUpDown conDMXGreen;
        private System.Windows.Forms.Label lblDMXBlue;
        public System.Windows.Forms.NumericUpDown conDMXBlue;
        private System.Windows.Forms.Label lblDimmerAddress;
        public System.Windows.Forms.NumericUpDown conDimmerAddress;
        private System.Windows.Forms.Label lblDimmerValue;
        public System.Windows.Forms.NumericUpDown conDimmerValue;
        private System.Windows.Forms.Label lblDimmerTriggerValue;
        public System.Windows.Forms.NumericUpDown conDimmerTriggerValue;
        private System.Windows.Forms.Label lblLeftX;
        public System.Windows.Forms.NumericUpDown conLeftX;
        private System.Windows.Forms.Label lblLeftY;
        public System.Windows.Forms.NumericUpDown conLeftY;
        private System.Windows.Forms.Label lblBottomX;
        public System.Windows.Forms.NumericUpDown conBottomX;
        private System.Windows.Forms.Label lblBottomY;
        public System.Windows.Forms.NumericUpDown conBottomY;
        private System.Windows.Forms.Label lblRedBalance;
        public System.Windows.Forms.NumericUpDown conRedBalance;
        private System.Windows.Forms.Label lblGreenBalance;
        public System.Windows.Forms.NumericUpDown conGreenBalance;
        private System.Windows.Forms.Label lblBlueBalance;
        public System.Windows.Forms.NumericUpDown conBlueBalance;
        public System.Windows.Forms.CheckBox conDimmerAsStrobe;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
