namespace Dongle
{
    partial class Form_MainWindow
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
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelUSB = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonRx = new System.Windows.Forms.Button();
            this.groupBoxI2C = new System.Windows.Forms.GroupBox();
            this.labelSlaveAddress = new System.Windows.Forms.Label();
            this.textBoxSlaveAddress = new System.Windows.Forms.TextBox();
            this.labelSlaveSpeed = new System.Windows.Forms.Label();
            this.textBoxSlaveSpeed = new System.Windows.Forms.TextBox();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.buttonScan = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonStatus = new System.Windows.Forms.Button();
            this.groupBoxRegister = new System.Windows.Forms.GroupBox();
            this.labelRegAddress = new System.Windows.Forms.Label();
            this.textBoxRegAddress = new System.Windows.Forms.TextBox();
            this.labelRegCount = new System.Windows.Forms.Label();
            this.textBoxRegCount = new System.Windows.Forms.TextBox();
            this.buttonRegRead = new System.Windows.Forms.Button();
            this.buttonRegWrite = new System.Windows.Forms.Button();
            this.labelRegData = new System.Windows.Forms.Label();
            this.textBoxRegData = new System.Windows.Forms.TextBox();
            this.groupBoxIndirect = new System.Windows.Forms.GroupBox();
            this.labelIndirectAddress = new System.Windows.Forms.Label();
            this.textBoxIndirectAddress = new System.Windows.Forms.TextBox();
            this.labelIndirectData = new System.Windows.Forms.Label();
            this.textBoxIndirectData = new System.Windows.Forms.TextBox();
            this.buttonIndirectRead = new System.Windows.Forms.Button();
            this.buttonIndirectWrite = new System.Windows.Forms.Button();
            this.groupBoxGPIO = new System.Windows.Forms.GroupBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.buttonPortSet = new System.Windows.Forms.Button();
            this.buttonPortRead = new System.Windows.Forms.Button();
            this.buttonPortDefault = new System.Windows.Forms.Button();
            this.labelPortDD = new System.Windows.Forms.Label();
            this.textBoxPortDD = new System.Windows.Forms.TextBox();
            this.labelPortPE = new System.Windows.Forms.Label();
            this.textBoxPortPE = new System.Windows.Forms.TextBox();
            this.labelPortOut = new System.Windows.Forms.Label();
            this.textBoxPortOut = new System.Windows.Forms.TextBox();
            this.labelPortIn = new System.Windows.Forms.Label();
            this.textBoxPortIn = new System.Windows.Forms.TextBox();
            this.statusStrip.SuspendLayout();
            this.groupBoxI2C.SuspendLayout();
            this.groupBoxRegister.SuspendLayout();
            this.groupBoxIndirect.SuspendLayout();
            this.groupBoxGPIO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelUSB,
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 367);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(484, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // toolStripStatusLabelUSB
            // 
            this.toolStripStatusLabelUSB.AutoSize = false;
            this.toolStripStatusLabelUSB.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelUSB.Name = "toolStripStatusLabelUSB";
            this.toolStripStatusLabelUSB.Size = new System.Drawing.Size(80, 17);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(389, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonRx
            // 
            this.buttonRx.Location = new System.Drawing.Point(397, 333);
            this.buttonRx.Name = "buttonRx";
            this.buttonRx.Size = new System.Drawing.Size(75, 23);
            this.buttonRx.TabIndex = 1;
            this.buttonRx.Text = "Rx";
            this.buttonRx.UseVisualStyleBackColor = true;
            this.buttonRx.Click += new System.EventHandler(this.buttonRx_Click);
            // 
            // groupBoxI2C
            // 
            this.groupBoxI2C.Controls.Add(this.labelSlaveAddress);
            this.groupBoxI2C.Controls.Add(this.textBoxSlaveAddress);
            this.groupBoxI2C.Controls.Add(this.labelSlaveSpeed);
            this.groupBoxI2C.Controls.Add(this.textBoxSlaveSpeed);
            this.groupBoxI2C.Controls.Add(this.buttonConfig);
            this.groupBoxI2C.Controls.Add(this.buttonScan);
            this.groupBoxI2C.Controls.Add(this.buttonReset);
            this.groupBoxI2C.Controls.Add(this.buttonStatus);
            this.groupBoxI2C.Location = new System.Drawing.Point(12, 12);
            this.groupBoxI2C.Name = "groupBoxI2C";
            this.groupBoxI2C.Size = new System.Drawing.Size(460, 50);
            this.groupBoxI2C.TabIndex = 2;
            this.groupBoxI2C.TabStop = false;
            this.groupBoxI2C.Text = "I2C";
            // 
            // labelSlaveAddress
            // 
            this.labelSlaveAddress.AutoSize = true;
            this.labelSlaveAddress.Location = new System.Drawing.Point(6, 22);
            this.labelSlaveAddress.Name = "labelSlaveAddress";
            this.labelSlaveAddress.Size = new System.Drawing.Size(45, 13);
            this.labelSlaveAddress.TabIndex = 0;
            this.labelSlaveAddress.Text = "Address";
            // 
            // textBoxSlaveAddress
            // 
            this.textBoxSlaveAddress.Location = new System.Drawing.Point(57, 19);
            this.textBoxSlaveAddress.Name = "textBoxSlaveAddress";
            this.textBoxSlaveAddress.Size = new System.Drawing.Size(30, 20);
            this.textBoxSlaveAddress.TabIndex = 1;
            this.textBoxSlaveAddress.Text = "39";
            // 
            // labelSlaveSpeed
            // 
            this.labelSlaveSpeed.AutoSize = true;
            this.labelSlaveSpeed.Location = new System.Drawing.Point(93, 22);
            this.labelSlaveSpeed.Name = "labelSlaveSpeed";
            this.labelSlaveSpeed.Size = new System.Drawing.Size(38, 13);
            this.labelSlaveSpeed.TabIndex = 2;
            this.labelSlaveSpeed.Text = "Speed";
            // 
            // textBoxSlaveSpeed
            // 
            this.textBoxSlaveSpeed.Location = new System.Drawing.Point(137, 19);
            this.textBoxSlaveSpeed.Name = "textBoxSlaveSpeed";
            this.textBoxSlaveSpeed.Size = new System.Drawing.Size(30, 20);
            this.textBoxSlaveSpeed.TabIndex = 3;
            this.textBoxSlaveSpeed.Text = "85";
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(173, 17);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(66, 23);
            this.buttonConfig.TabIndex = 4;
            this.buttonConfig.Text = "Config";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // buttonScan
            // 
            this.buttonScan.Location = new System.Drawing.Point(245, 17);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(66, 23);
            this.buttonScan.TabIndex = 5;
            this.buttonScan.Text = "Scan";
            this.buttonScan.UseVisualStyleBackColor = true;
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(317, 17);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(66, 23);
            this.buttonReset.TabIndex = 6;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonStatus
            // 
            this.buttonStatus.Location = new System.Drawing.Point(389, 17);
            this.buttonStatus.Name = "buttonStatus";
            this.buttonStatus.Size = new System.Drawing.Size(66, 23);
            this.buttonStatus.TabIndex = 7;
            this.buttonStatus.Text = "Status";
            this.buttonStatus.UseVisualStyleBackColor = true;
            this.buttonStatus.Click += new System.EventHandler(this.buttonStatus_Click);
            // 
            // groupBoxRegister
            // 
            this.groupBoxRegister.Controls.Add(this.labelRegAddress);
            this.groupBoxRegister.Controls.Add(this.textBoxRegAddress);
            this.groupBoxRegister.Controls.Add(this.labelRegCount);
            this.groupBoxRegister.Controls.Add(this.textBoxRegCount);
            this.groupBoxRegister.Controls.Add(this.buttonRegRead);
            this.groupBoxRegister.Controls.Add(this.buttonRegWrite);
            this.groupBoxRegister.Controls.Add(this.labelRegData);
            this.groupBoxRegister.Controls.Add(this.textBoxRegData);
            this.groupBoxRegister.Location = new System.Drawing.Point(12, 68);
            this.groupBoxRegister.Name = "groupBoxRegister";
            this.groupBoxRegister.Size = new System.Drawing.Size(460, 76);
            this.groupBoxRegister.TabIndex = 3;
            this.groupBoxRegister.TabStop = false;
            this.groupBoxRegister.Text = "Registers";
            // 
            // labelRegAddress
            // 
            this.labelRegAddress.AutoSize = true;
            this.labelRegAddress.Location = new System.Drawing.Point(6, 22);
            this.labelRegAddress.Name = "labelRegAddress";
            this.labelRegAddress.Size = new System.Drawing.Size(45, 13);
            this.labelRegAddress.TabIndex = 0;
            this.labelRegAddress.Text = "Address";
            // 
            // textBoxRegAddress
            // 
            this.textBoxRegAddress.Location = new System.Drawing.Point(57, 19);
            this.textBoxRegAddress.Name = "textBoxRegAddress";
            this.textBoxRegAddress.Size = new System.Drawing.Size(40, 20);
            this.textBoxRegAddress.TabIndex = 1;
            this.textBoxRegAddress.Text = "0000";
            // 
            // labelRegCount
            // 
            this.labelRegCount.AutoSize = true;
            this.labelRegCount.Location = new System.Drawing.Point(103, 22);
            this.labelRegCount.Name = "labelRegCount";
            this.labelRegCount.Size = new System.Drawing.Size(35, 13);
            this.labelRegCount.TabIndex = 2;
            this.labelRegCount.Text = "Count";
            // 
            // textBoxRegCount
            // 
            this.textBoxRegCount.Location = new System.Drawing.Point(144, 19);
            this.textBoxRegCount.Name = "textBoxRegCount";
            this.textBoxRegCount.Size = new System.Drawing.Size(30, 20);
            this.textBoxRegCount.TabIndex = 3;
            this.textBoxRegCount.Text = "1";
            // 
            // buttonRegRead
            // 
            this.buttonRegRead.Location = new System.Drawing.Point(317, 17);
            this.buttonRegRead.Name = "buttonRegRead";
            this.buttonRegRead.Size = new System.Drawing.Size(66, 23);
            this.buttonRegRead.TabIndex = 4;
            this.buttonRegRead.Text = "Read";
            this.buttonRegRead.UseVisualStyleBackColor = true;
            this.buttonRegRead.Click += new System.EventHandler(this.buttonRegRead_Click);
            // 
            // buttonRegWrite
            // 
            this.buttonRegWrite.Location = new System.Drawing.Point(389, 17);
            this.buttonRegWrite.Name = "buttonRegWrite";
            this.buttonRegWrite.Size = new System.Drawing.Size(66, 23);
            this.buttonRegWrite.TabIndex = 5;
            this.buttonRegWrite.Text = "Write";
            this.buttonRegWrite.UseVisualStyleBackColor = true;
            this.buttonRegWrite.Click += new System.EventHandler(this.buttonRegWrite_Click);
            // 
            // labelRegData
            // 
            this.labelRegData.AutoSize = true;
            this.labelRegData.Location = new System.Drawing.Point(6, 50);
            this.labelRegData.Name = "labelRegData";
            this.labelRegData.Size = new System.Drawing.Size(30, 13);
            this.labelRegData.TabIndex = 6;
            this.labelRegData.Text = "Data";
            // 
            // textBoxRegData
            // 
            this.textBoxRegData.Location = new System.Drawing.Point(57, 47);
            this.textBoxRegData.Name = "textBoxRegData";
            this.textBoxRegData.Size = new System.Drawing.Size(398, 20);
            this.textBoxRegData.TabIndex = 7;
            // 
            // groupBoxIndirect
            // 
            this.groupBoxIndirect.Controls.Add(this.labelIndirectAddress);
            this.groupBoxIndirect.Controls.Add(this.textBoxIndirectAddress);
            this.groupBoxIndirect.Controls.Add(this.labelIndirectData);
            this.groupBoxIndirect.Controls.Add(this.textBoxIndirectData);
            this.groupBoxIndirect.Controls.Add(this.buttonIndirectRead);
            this.groupBoxIndirect.Controls.Add(this.buttonIndirectWrite);
            this.groupBoxIndirect.Location = new System.Drawing.Point(12, 150);
            this.groupBoxIndirect.Name = "groupBoxIndirect";
            this.groupBoxIndirect.Size = new System.Drawing.Size(460, 50);
            this.groupBoxIndirect.TabIndex = 4;
            this.groupBoxIndirect.TabStop = false;
            this.groupBoxIndirect.Text = "Indirect registers";
            // 
            // labelIndirectAddress
            // 
            this.labelIndirectAddress.AutoSize = true;
            this.labelIndirectAddress.Location = new System.Drawing.Point(6, 22);
            this.labelIndirectAddress.Name = "labelIndirectAddress";
            this.labelIndirectAddress.Size = new System.Drawing.Size(45, 13);
            this.labelIndirectAddress.TabIndex = 0;
            this.labelIndirectAddress.Text = "Address";
            // 
            // textBoxIndirectAddress
            // 
            this.textBoxIndirectAddress.Location = new System.Drawing.Point(57, 19);
            this.textBoxIndirectAddress.Name = "textBoxIndirectAddress";
            this.textBoxIndirectAddress.Size = new System.Drawing.Size(40, 20);
            this.textBoxIndirectAddress.TabIndex = 1;
            this.textBoxIndirectAddress.Text = "0000";
            // 
            // labelIndirectData
            // 
            this.labelIndirectData.AutoSize = true;
            this.labelIndirectData.Location = new System.Drawing.Point(103, 22);
            this.labelIndirectData.Name = "labelIndirectData";
            this.labelIndirectData.Size = new System.Drawing.Size(30, 13);
            this.labelIndirectData.TabIndex = 2;
            this.labelIndirectData.Text = "Data";
            // 
            // textBoxIndirectData
            // 
            this.textBoxIndirectData.Location = new System.Drawing.Point(144, 19);
            this.textBoxIndirectData.Name = "textBoxIndirectData";
            this.textBoxIndirectData.Size = new System.Drawing.Size(30, 20);
            this.textBoxIndirectData.TabIndex = 3;
            this.textBoxIndirectData.Text = "00";
            // 
            // buttonIndirectRead
            // 
            this.buttonIndirectRead.Location = new System.Drawing.Point(317, 17);
            this.buttonIndirectRead.Name = "buttonIndirectRead";
            this.buttonIndirectRead.Size = new System.Drawing.Size(66, 23);
            this.buttonIndirectRead.TabIndex = 4;
            this.buttonIndirectRead.Text = "Read";
            this.buttonIndirectRead.UseVisualStyleBackColor = true;
            this.buttonIndirectRead.Click += new System.EventHandler(this.buttonIndirectRead_Click);
            // 
            // buttonIndirectWrite
            // 
            this.buttonIndirectWrite.Location = new System.Drawing.Point(389, 17);
            this.buttonIndirectWrite.Name = "buttonIndirectWrite";
            this.buttonIndirectWrite.Size = new System.Drawing.Size(66, 23);
            this.buttonIndirectWrite.TabIndex = 5;
            this.buttonIndirectWrite.Text = "Write";
            this.buttonIndirectWrite.UseVisualStyleBackColor = true;
            this.buttonIndirectWrite.Click += new System.EventHandler(this.buttonIndirectWrite_Click);
            // 
            // groupBoxGPIO
            // 
            this.groupBoxGPIO.Controls.Add(this.labelPort);
            this.groupBoxGPIO.Controls.Add(this.numericUpDownPort);
            this.groupBoxGPIO.Controls.Add(this.buttonPortSet);
            this.groupBoxGPIO.Controls.Add(this.buttonPortRead);
            this.groupBoxGPIO.Controls.Add(this.buttonPortDefault);
            this.groupBoxGPIO.Controls.Add(this.labelPortDD);
            this.groupBoxGPIO.Controls.Add(this.textBoxPortDD);
            this.groupBoxGPIO.Controls.Add(this.labelPortPE);
            this.groupBoxGPIO.Controls.Add(this.textBoxPortPE);
            this.groupBoxGPIO.Controls.Add(this.labelPortOut);
            this.groupBoxGPIO.Controls.Add(this.textBoxPortOut);
            this.groupBoxGPIO.Controls.Add(this.labelPortIn);
            this.groupBoxGPIO.Controls.Add(this.textBoxPortIn);
            this.groupBoxGPIO.Location = new System.Drawing.Point(12, 206);
            this.groupBoxGPIO.Name = "groupBoxGPIO";
            this.groupBoxGPIO.Size = new System.Drawing.Size(460, 76);
            this.groupBoxGPIO.TabIndex = 5;
            this.groupBoxGPIO.TabStop = false;
            this.groupBoxGPIO.Text = "GPIO";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(6, 22);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Port";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(57, 19);
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownPort.TabIndex = 1;
            // 
            // buttonPortSet
            // 
            this.buttonPortSet.Location = new System.Drawing.Point(245, 17);
            this.buttonPortSet.Name = "buttonPortSet";
            this.buttonPortSet.Size = new System.Drawing.Size(66, 23);
            this.buttonPortSet.TabIndex = 2;
            this.buttonPortSet.Text = "Set";
            this.buttonPortSet.UseVisualStyleBackColor = true;
            this.buttonPortSet.Click += new System.EventHandler(this.buttonPortSet_Click);
            // 
            // buttonPortRead
            // 
            this.buttonPortRead.Location = new System.Drawing.Point(317, 17);
            this.buttonPortRead.Name = "buttonPortRead";
            this.buttonPortRead.Size = new System.Drawing.Size(66, 23);
            this.buttonPortRead.TabIndex = 3;
            this.buttonPortRead.Text = "Read";
            this.buttonPortRead.UseVisualStyleBackColor = true;
            this.buttonPortRead.Click += new System.EventHandler(this.buttonPortRead_Click);
            // 
            // buttonPortDefault
            // 
            this.buttonPortDefault.Location = new System.Drawing.Point(389, 17);
            this.buttonPortDefault.Name = "buttonPortDefault";
            this.buttonPortDefault.Size = new System.Drawing.Size(66, 23);
            this.buttonPortDefault.TabIndex = 4;
            this.buttonPortDefault.Text = "Default";
            this.buttonPortDefault.UseVisualStyleBackColor = true;
            this.buttonPortDefault.Click += new System.EventHandler(this.buttonPortDefault_Click);
            // 
            // labelPortDD
            // 
            this.labelPortDD.AutoSize = true;
            this.labelPortDD.Location = new System.Drawing.Point(6, 50);
            this.labelPortDD.Name = "labelPortDD";
            this.labelPortDD.Size = new System.Drawing.Size(23, 13);
            this.labelPortDD.TabIndex = 5;
            this.labelPortDD.Text = "DD";
            // 
            // textBoxPortDD
            // 
            this.textBoxPortDD.Location = new System.Drawing.Point(57, 47);
            this.textBoxPortDD.Name = "textBoxPortDD";
            this.textBoxPortDD.Size = new System.Drawing.Size(30, 20);
            this.textBoxPortDD.TabIndex = 6;
            this.textBoxPortDD.Text = "00";
            // 
            // labelPortPE
            // 
            this.labelPortPE.AutoSize = true;
            this.labelPortPE.Location = new System.Drawing.Point(103, 50);
            this.labelPortPE.Name = "labelPortPE";
            this.labelPortPE.Size = new System.Drawing.Size(21, 13);
            this.labelPortPE.TabIndex = 7;
            this.labelPortPE.Text = "PE";
            // 
            // textBoxPortPE
            // 
            this.textBoxPortPE.Location = new System.Drawing.Point(144, 47);
            this.textBoxPortPE.Name = "textBoxPortPE";
            this.textBoxPortPE.Size = new System.Drawing.Size(30, 20);
            this.textBoxPortPE.TabIndex = 8;
            this.textBoxPortPE.Text = "00";
            // 
            // labelPortOut
            // 
            this.labelPortOut.AutoSize = true;
            this.labelPortOut.Location = new System.Drawing.Point(190, 50);
            this.labelPortOut.Name = "labelPortOut";
            this.labelPortOut.Size = new System.Drawing.Size(24, 13);
            this.labelPortOut.TabIndex = 9;
            this.labelPortOut.Text = "Out";
            // 
            // textBoxPortOut
            // 
            this.textBoxPortOut.Location = new System.Drawing.Point(229, 47);
            this.textBoxPortOut.Name = "textBoxPortOut";
            this.textBoxPortOut.Size = new System.Drawing.Size(30, 20);
            this.textBoxPortOut.TabIndex = 10;
            this.textBoxPortOut.Text = "00";
            // 
            // labelPortIn
            // 
            this.labelPortIn.AutoSize = true;
            this.labelPortIn.Location = new System.Drawing.Point(275, 50);
            this.labelPortIn.Name = "labelPortIn";
            this.labelPortIn.Size = new System.Drawing.Size(16, 13);
            this.labelPortIn.TabIndex = 11;
            this.labelPortIn.Text = "In";
            // 
            // textBoxPortIn
            // 
            this.textBoxPortIn.Location = new System.Drawing.Point(307, 47);
            this.textBoxPortIn.Name = "textBoxPortIn";
            this.textBoxPortIn.Size = new System.Drawing.Size(30, 20);
            this.textBoxPortIn.TabIndex = 12;
            this.textBoxPortIn.ReadOnly = true;
            this.textBoxPortIn.Text = "00";
            // 
            // Form_MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 389);
            this.Controls.Add(this.groupBoxGPIO);
            this.Controls.Add(this.groupBoxIndirect);
            this.Controls.Add(this.groupBoxRegister);
            this.Controls.Add(this.groupBoxI2C);
            this.Controls.Add(this.buttonRx);
            this.Controls.Add(this.statusStrip);
            this.Name = "Form_MainWindow";
            this.Text = "Dongle";
            this.Load += new System.EventHandler(this.Form_MainWindow_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxI2C.ResumeLayout(false);
            this.groupBoxI2C.PerformLayout();
            this.groupBoxRegister.ResumeLayout(false);
            this.groupBoxRegister.PerformLayout();
            this.groupBoxIndirect.ResumeLayout(false);
            this.groupBoxIndirect.PerformLayout();
            this.groupBoxGPIO.ResumeLayout(false);
            this.groupBoxGPIO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUSB;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Button buttonRx;
        private System.Windows.Forms.GroupBox groupBoxI2C;
        private System.Windows.Forms.Label labelSlaveAddress;
        private System.Windows.Forms.TextBox textBoxSlaveAddress;
        private System.Windows.Forms.Label labelSlaveSpeed;
        private System.Windows.Forms.TextBox textBoxSlaveSpeed;
        private System.Windows.Forms.Button buttonConfig;
        private System.Windows.Forms.Button buttonScan;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonStatus;
        private System.Windows.Forms.GroupBox groupBoxRegister;
        private System.Windows.Forms.Label labelRegAddress;
        private System.Windows.Forms.TextBox textBoxRegAddress;
        private System.Windows.Forms.Label labelRegCount;
        private System.Windows.Forms.TextBox textBoxRegCount;
        private System.Windows.Forms.Button buttonRegRead;
        private System.Windows.Forms.Button buttonRegWrite;
        private System.Windows.Forms.Label labelRegData;
        private System.Windows.Forms.TextBox textBoxRegData;
        private System.Windows.Forms.GroupBox groupBoxIndirect;
        private System.Windows.Forms.Label labelIndirectAddress;
        private System.Windows.Forms.TextBox textBoxIndirectAddress;
        private System.Windows.Forms.Label labelIndirectData;
        private System.Windows.Forms.TextBox textBoxIndirectData;
        private System.Windows.Forms.Button buttonIndirectRead;
        private System.Windows.Forms.Button buttonIndirectWrite;
        private System.Windows.Forms.GroupBox groupBoxGPIO;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Button buttonPortSet;
        private System.Windows.Forms.Button buttonPortRead;
        private System.Windows.Forms.Button buttonPortDefault;
        private System.Windows.Forms.Label labelPortDD;
        private System.Windows.Forms.TextBox textBoxPortDD;
        private System.Windows.Forms.Label labelPortPE;
        private System.Windows.Forms.TextBox textBoxPortPE;
        private System.Windows.Forms.Label labelPortOut;
        private System.Windows.Forms.TextBox textBoxPortOut;
        private System.Windows.Forms.Label labelPortIn;
        private System.Windows.Forms.TextBox textBoxPortIn;
    }
}
