namespace IDManager.View.Operation
{
    partial class OperationModeView
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._groupBoxBurst = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._numericTxtBurstInterval = new IDManager.ZComponent.NumericTextBox();
            this._lbBurst = new System.Windows.Forms.Label();
            this._groupBoxTriggerOff = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._lbTriggerOffHex = new System.Windows.Forms.Label();
            this._lbTriggerOffAscii = new System.Windows.Forms.Label();
            this._tbTriggerOffHex = new IDManager.ZComponent.LimitedTextBox();
            this._tbTriggerOffAscii = new IDManager.ZComponent.LimitedTextBox();
            this._groupBoxReadMode = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbReadModeBurst = new System.Windows.Forms.RadioButton();
            this._rbReadModeMulti1 = new System.Windows.Forms.RadioButton();
            this._rbReadModeSingle = new System.Windows.Forms.RadioButton();
            this._groupBoxTriggerOn = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._lbTriggerOnHex = new System.Windows.Forms.Label();
            this._lbTriggerOnAscii = new System.Windows.Forms.Label();
            this._tbTriggerOnHex = new IDManager.ZComponent.LimitedTextBox();
            this._tbTriggerOnAscii = new IDManager.ZComponent.LimitedTextBox();
            this._groupBoxTiming = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbTimingRead = new System.Windows.Forms.RadioButton();
            this._rbTimingOff = new System.Windows.Forms.RadioButton();
            this._groupBoxTriggerMode = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._numericTextBoxOneshotTime = new IDManager.ZComponent.NumericTextBox();
            this._lbOneshotTime2 = new System.Windows.Forms.Label();
            this._lbOneshotTime = new System.Windows.Forms.Label();
            this._rbTriggerOneshot = new System.Windows.Forms.RadioButton();
            this._rbTriggerLevel = new System.Windows.Forms.RadioButton();
            this._groupBoxMultiRead = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._numericTxtReRead = new IDManager.ZComponent.NumericTextBox();
            this._lbMultiRead = new System.Windows.Forms.Label();
            this._groupBoxReadErrorCode = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._lbErrorHex = new System.Windows.Forms.Label();
            this._tbErrorAscii = new IDManager.ZComponent.LimitedTextBox();
            this._lbErrorAscii = new System.Windows.Forms.Label();
            this._tbErrorHex = new IDManager.ZComponent.LimitedTextBox();
            this._groupBoxBurst.SuspendLayout();
            this._groupBoxTriggerOff.SuspendLayout();
            this._groupBoxReadMode.SuspendLayout();
            this._groupBoxTriggerOn.SuspendLayout();
            this._groupBoxTiming.SuspendLayout();
            this._groupBoxTriggerMode.SuspendLayout();
            this._groupBoxMultiRead.SuspendLayout();
            this._groupBoxReadErrorCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxBurst
            // 
            this._groupBoxBurst.Controls.Add(this._numericTxtBurstInterval);
            this._groupBoxBurst.Controls.Add(this._lbBurst);
            this._groupBoxBurst.Location = new System.Drawing.Point(397, 66);
            this._groupBoxBurst.Name = "_groupBoxBurst";
            this._groupBoxBurst.Size = new System.Drawing.Size(213, 57);
            this._groupBoxBurst.TabIndex = 3;
            this._groupBoxBurst.TabStop = false;
            this._groupBoxBurst.Text = "突发扫描间隔";
            // 
            // _numericTxtBurstInterval
            // 
            this._numericTxtBurstInterval.AllowMinus = true;
            this._numericTxtBurstInterval.AppName = " ";
            this._numericTxtBurstInterval.DecimalPlaces = 0;
            this._numericTxtBurstInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._numericTxtBurstInterval.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._numericTxtBurstInterval.Limit = IDManager.ZComponent.LimitType.Numeric;
            this._numericTxtBurstInterval.Location = new System.Drawing.Point(24, 24);
            this._numericTxtBurstInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this._numericTxtBurstInterval.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this._numericTxtBurstInterval.Name = "_numericTxtBurstInterval";
            this._numericTxtBurstInterval.Size = new System.Drawing.Size(68, 19);
            this._numericTxtBurstInterval.TabIndex = 0;
            this._numericTxtBurstInterval.Text = "0";
            this._numericTxtBurstInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numericTxtBurstInterval.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this._numericTxtBurstInterval.ValueChanged += new System.EventHandler(this._numericTextBoxBurst_ValueChanged);
            this._numericTxtBurstInterval.TextChanged += new System.EventHandler(this._numericTxtBurstInterval_TextChanged);
            this._numericTxtBurstInterval.Validating += new System.ComponentModel.CancelEventHandler(this._numericTextBoxBurst_Validating);
            // 
            // _lbBurst
            // 
            this._lbBurst.AutoSize = true;
            this._lbBurst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbBurst.Location = new System.Drawing.Point(98, 27);
            this._lbBurst.Name = "_lbBurst";
            this._lbBurst.Size = new System.Drawing.Size(74, 12);
            this._lbBurst.TabIndex = 1;
            this._lbBurst.Text = "x 1ms(0-255)";
            // 
            // _groupBoxTriggerOff
            // 
            this._groupBoxTriggerOff.Controls.Add(this._lbTriggerOffHex);
            this._groupBoxTriggerOff.Controls.Add(this._lbTriggerOffAscii);
            this._groupBoxTriggerOff.Controls.Add(this._tbTriggerOffHex);
            this._groupBoxTriggerOff.Controls.Add(this._tbTriggerOffAscii);
            this._groupBoxTriggerOff.Location = new System.Drawing.Point(209, 184);
            this._groupBoxTriggerOff.Name = "_groupBoxTriggerOff";
            this._groupBoxTriggerOff.Size = new System.Drawing.Size(196, 85);
            this._groupBoxTriggerOff.TabIndex = 7;
            this._groupBoxTriggerOff.TabStop = false;
            this._groupBoxTriggerOff.Text = "触发Off命令(最多32字符)";
            // 
            // _lbTriggerOffHex
            // 
            this._lbTriggerOffHex.AutoSize = true;
            this._lbTriggerOffHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbTriggerOffHex.Location = new System.Drawing.Point(18, 55);
            this._lbTriggerOffHex.Name = "_lbTriggerOffHex";
            this._lbTriggerOffHex.Size = new System.Drawing.Size(27, 12);
            this._lbTriggerOffHex.TabIndex = 2;
            this._lbTriggerOffHex.Text = "HEX";
            // 
            // _lbTriggerOffAscii
            // 
            this._lbTriggerOffAscii.AutoSize = true;
            this._lbTriggerOffAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbTriggerOffAscii.Location = new System.Drawing.Point(18, 30);
            this._lbTriggerOffAscii.Name = "_lbTriggerOffAscii";
            this._lbTriggerOffAscii.Size = new System.Drawing.Size(34, 12);
            this._lbTriggerOffAscii.TabIndex = 0;
            this._lbTriggerOffAscii.Text = "ASCII";
            // 
            // _tbTriggerOffHex
            // 
            this._tbTriggerOffHex.AllowMinus = true;
            this._tbTriggerOffHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbTriggerOffHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbTriggerOffHex.Location = new System.Drawing.Point(65, 52);
            this._tbTriggerOffHex.Name = "_tbTriggerOffHex";
            this._tbTriggerOffHex.Size = new System.Drawing.Size(112, 19);
            this._tbTriggerOffHex.TabIndex = 3;
            this._tbTriggerOffHex.TextChanged += new System.EventHandler(this._tbTriggerOffHex_TextChanged);
            this._tbTriggerOffHex.Validating += new System.ComponentModel.CancelEventHandler(this.TimingOff_Validating);
            // 
            // _tbTriggerOffAscii
            // 
            this._tbTriggerOffAscii.AllowMinus = true;
            this._tbTriggerOffAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._tbTriggerOffAscii.Limit = IDManager.ZComponent.LimitType.None;
            this._tbTriggerOffAscii.Location = new System.Drawing.Point(65, 27);
            this._tbTriggerOffAscii.Name = "_tbTriggerOffAscii";
            this._tbTriggerOffAscii.Size = new System.Drawing.Size(112, 19);
            this._tbTriggerOffAscii.TabIndex = 1;
            this._tbTriggerOffAscii.TextChanged += new System.EventHandler(this._tbTriggerOffAscii_TextChanged);
            this._tbTriggerOffAscii.Validating += new System.ComponentModel.CancelEventHandler(this.TimingOff_Validating);
            // 
            // _groupBoxReadMode
            // 
            this._groupBoxReadMode.Controls.Add(this._rbReadModeBurst);
            this._groupBoxReadMode.Controls.Add(this._rbReadModeMulti1);
            this._groupBoxReadMode.Controls.Add(this._rbReadModeSingle);
            this._groupBoxReadMode.Location = new System.Drawing.Point(4, 3);
            this._groupBoxReadMode.Name = "_groupBoxReadMode";
            this._groupBoxReadMode.Size = new System.Drawing.Size(181, 107);
            this._groupBoxReadMode.TabIndex = 0;
            this._groupBoxReadMode.TabStop = false;
            this._groupBoxReadMode.Text = "读取模式";
            // 
            // _rbReadModeBurst
            // 
            this._rbReadModeBurst.AutoSize = true;
            this._rbReadModeBurst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbReadModeBurst.Location = new System.Drawing.Point(19, 69);
            this._rbReadModeBurst.Name = "_rbReadModeBurst";
            this._rbReadModeBurst.Size = new System.Drawing.Size(14, 13);
            this._rbReadModeBurst.TabIndex = 3;
            this._rbReadModeBurst.TabStop = true;
            this._rbReadModeBurst.UseVisualStyleBackColor = true;
            this._rbReadModeBurst.CheckedChanged += new System.EventHandler(this.ReadMode_CheckedChanged);
            // 
            // _rbReadModeMulti1
            // 
            this._rbReadModeMulti1.AutoSize = true;
            this._rbReadModeMulti1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbReadModeMulti1.Location = new System.Drawing.Point(19, 47);
            this._rbReadModeMulti1.Name = "_rbReadModeMulti1";
            this._rbReadModeMulti1.Size = new System.Drawing.Size(14, 13);
            this._rbReadModeMulti1.TabIndex = 1;
            this._rbReadModeMulti1.TabStop = true;
            this._rbReadModeMulti1.UseVisualStyleBackColor = true;
            this._rbReadModeMulti1.CheckedChanged += new System.EventHandler(this.ReadMode_CheckedChanged);
            // 
            // _rbReadModeSingle
            // 
            this._rbReadModeSingle.AutoSize = true;
            this._rbReadModeSingle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbReadModeSingle.Location = new System.Drawing.Point(19, 25);
            this._rbReadModeSingle.Name = "_rbReadModeSingle";
            this._rbReadModeSingle.Size = new System.Drawing.Size(14, 13);
            this._rbReadModeSingle.TabIndex = 0;
            this._rbReadModeSingle.TabStop = true;
            this._rbReadModeSingle.UseVisualStyleBackColor = true;
            this._rbReadModeSingle.CheckedChanged += new System.EventHandler(this.ReadMode_CheckedChanged);
            // 
            // _groupBoxTriggerOn
            // 
            this._groupBoxTriggerOn.Controls.Add(this._lbTriggerOnHex);
            this._groupBoxTriggerOn.Controls.Add(this._lbTriggerOnAscii);
            this._groupBoxTriggerOn.Controls.Add(this._tbTriggerOnHex);
            this._groupBoxTriggerOn.Controls.Add(this._tbTriggerOnAscii);
            this._groupBoxTriggerOn.Location = new System.Drawing.Point(4, 184);
            this._groupBoxTriggerOn.Name = "_groupBoxTriggerOn";
            this._groupBoxTriggerOn.Size = new System.Drawing.Size(196, 85);
            this._groupBoxTriggerOn.TabIndex = 6;
            this._groupBoxTriggerOn.TabStop = false;
            this._groupBoxTriggerOn.Text = "触发On命令(最多32字符)";
            // 
            // _lbTriggerOnHex
            // 
            this._lbTriggerOnHex.AutoSize = true;
            this._lbTriggerOnHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbTriggerOnHex.Location = new System.Drawing.Point(19, 55);
            this._lbTriggerOnHex.Name = "_lbTriggerOnHex";
            this._lbTriggerOnHex.Size = new System.Drawing.Size(27, 12);
            this._lbTriggerOnHex.TabIndex = 2;
            this._lbTriggerOnHex.Text = "HEX";
            // 
            // _lbTriggerOnAscii
            // 
            this._lbTriggerOnAscii.AutoSize = true;
            this._lbTriggerOnAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbTriggerOnAscii.Location = new System.Drawing.Point(19, 30);
            this._lbTriggerOnAscii.Name = "_lbTriggerOnAscii";
            this._lbTriggerOnAscii.Size = new System.Drawing.Size(34, 12);
            this._lbTriggerOnAscii.TabIndex = 0;
            this._lbTriggerOnAscii.Text = "ASCII";
            // 
            // _tbTriggerOnHex
            // 
            this._tbTriggerOnHex.AllowMinus = true;
            this._tbTriggerOnHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbTriggerOnHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbTriggerOnHex.Location = new System.Drawing.Point(65, 52);
            this._tbTriggerOnHex.Name = "_tbTriggerOnHex";
            this._tbTriggerOnHex.Size = new System.Drawing.Size(112, 19);
            this._tbTriggerOnHex.TabIndex = 3;
            this._tbTriggerOnHex.TextChanged += new System.EventHandler(this._tbTriggerOnHex_TextChanged);
            this._tbTriggerOnHex.Validating += new System.ComponentModel.CancelEventHandler(this.TimingOn_Validating);
            // 
            // _tbTriggerOnAscii
            // 
            this._tbTriggerOnAscii.AllowMinus = true;
            this._tbTriggerOnAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._tbTriggerOnAscii.Limit = IDManager.ZComponent.LimitType.None;
            this._tbTriggerOnAscii.Location = new System.Drawing.Point(65, 27);
            this._tbTriggerOnAscii.Name = "_tbTriggerOnAscii";
            this._tbTriggerOnAscii.Size = new System.Drawing.Size(112, 19);
            this._tbTriggerOnAscii.TabIndex = 1;
            this._tbTriggerOnAscii.TextChanged += new System.EventHandler(this._tbTriggerOnAscii_TextChanged);
            this._tbTriggerOnAscii.Validating += new System.ComponentModel.CancelEventHandler(this.TimingOn_Validating);
            // 
            // _groupBoxTiming
            // 
            this._groupBoxTiming.Controls.Add(this._rbTimingRead);
            this._groupBoxTiming.Controls.Add(this._rbTimingOff);
            this._groupBoxTiming.Location = new System.Drawing.Point(191, 3);
            this._groupBoxTiming.Name = "_groupBoxTiming";
            this._groupBoxTiming.Size = new System.Drawing.Size(200, 57);
            this._groupBoxTiming.TabIndex = 1;
            this._groupBoxTiming.TabStop = false;
            this._groupBoxTiming.Text = "数据发送时机";
            // 
            // _rbTimingRead
            // 
            this._rbTimingRead.AutoSize = true;
            this._rbTimingRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTimingRead.Location = new System.Drawing.Point(13, 18);
            this._rbTimingRead.Name = "_rbTimingRead";
            this._rbTimingRead.Size = new System.Drawing.Size(14, 13);
            this._rbTimingRead.TabIndex = 0;
            this._rbTimingRead.TabStop = true;
            this._rbTimingRead.UseVisualStyleBackColor = true;
            this._rbTimingRead.CheckedChanged += new System.EventHandler(this.SendTiming_CheckedChanged);
            // 
            // _rbTimingOff
            // 
            this._rbTimingOff.AutoSize = true;
            this._rbTimingOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTimingOff.Location = new System.Drawing.Point(13, 37);
            this._rbTimingOff.Name = "_rbTimingOff";
            this._rbTimingOff.Size = new System.Drawing.Size(14, 13);
            this._rbTimingOff.TabIndex = 1;
            this._rbTimingOff.TabStop = true;
            this._rbTimingOff.UseVisualStyleBackColor = true;
            this._rbTimingOff.CheckedChanged += new System.EventHandler(this.SendTiming_CheckedChanged);
            // 
            // _groupBoxTriggerMode
            // 
            this._groupBoxTriggerMode.Controls.Add(this._numericTextBoxOneshotTime);
            this._groupBoxTriggerMode.Controls.Add(this._lbOneshotTime2);
            this._groupBoxTriggerMode.Controls.Add(this._lbOneshotTime);
            this._groupBoxTriggerMode.Controls.Add(this._rbTriggerOneshot);
            this._groupBoxTriggerMode.Controls.Add(this._rbTriggerLevel);
            this._groupBoxTriggerMode.Location = new System.Drawing.Point(4, 129);
            this._groupBoxTriggerMode.Name = "_groupBoxTriggerMode";
            this._groupBoxTriggerMode.Size = new System.Drawing.Size(606, 49);
            this._groupBoxTriggerMode.TabIndex = 5;
            this._groupBoxTriggerMode.TabStop = false;
            this._groupBoxTriggerMode.Text = "触发方式";
            // 
            // _numericTextBoxOneshotTime
            // 
            this._numericTextBoxOneshotTime.AllowMinus = true;
            this._numericTextBoxOneshotTime.AppName = " ";
            this._numericTextBoxOneshotTime.DecimalPlaces = 0;
            this._numericTextBoxOneshotTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._numericTextBoxOneshotTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._numericTextBoxOneshotTime.Limit = IDManager.ZComponent.LimitType.Numeric;
            this._numericTextBoxOneshotTime.Location = new System.Drawing.Point(416, 20);
            this._numericTextBoxOneshotTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this._numericTextBoxOneshotTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this._numericTextBoxOneshotTime.Name = "_numericTextBoxOneshotTime";
            this._numericTextBoxOneshotTime.Size = new System.Drawing.Size(68, 19);
            this._numericTextBoxOneshotTime.TabIndex = 3;
            this._numericTextBoxOneshotTime.Text = "0";
            this._numericTextBoxOneshotTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numericTextBoxOneshotTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this._numericTextBoxOneshotTime.ValueChanged += new System.EventHandler(this._numericUpDownOneshotTime_ValueChanged);
            this._numericTextBoxOneshotTime.TextChanged += new System.EventHandler(this._numericTextBoxOneshotTime_TextChanged);
            this._numericTextBoxOneshotTime.Validating += new System.ComponentModel.CancelEventHandler(this._numericTextBoxOneshotTime_Validating);
            // 
            // _lbOneshotTime2
            // 
            this._lbOneshotTime2.AutoSize = true;
            this._lbOneshotTime2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbOneshotTime2.Location = new System.Drawing.Point(487, 23);
            this._lbOneshotTime2.Name = "_lbOneshotTime2";
            this._lbOneshotTime2.Size = new System.Drawing.Size(86, 12);
            this._lbOneshotTime2.TabIndex = 4;
            this._lbOneshotTime2.Text = "x 10ms(3-2550)";
            // 
            // _lbOneshotTime
            // 
            this._lbOneshotTime.AutoSize = true;
            this._lbOneshotTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbOneshotTime.Location = new System.Drawing.Point(309, 23);
            this._lbOneshotTime.Name = "_lbOneshotTime";
            this._lbOneshotTime.Size = new System.Drawing.Size(89, 12);
            this._lbOneshotTime.TabIndex = 2;
            this._lbOneshotTime.Text = "单脉冲触发时机";
            // 
            // _rbTriggerOneshot
            // 
            this._rbTriggerOneshot.AutoSize = true;
            this._rbTriggerOneshot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTriggerOneshot.Location = new System.Drawing.Point(143, 23);
            this._rbTriggerOneshot.Name = "_rbTriggerOneshot";
            this._rbTriggerOneshot.Size = new System.Drawing.Size(14, 13);
            this._rbTriggerOneshot.TabIndex = 1;
            this._rbTriggerOneshot.TabStop = true;
            this._rbTriggerOneshot.UseVisualStyleBackColor = true;
            this._rbTriggerOneshot.CheckedChanged += new System.EventHandler(this.TriggerMode_CheckedChanged);
            // 
            // _rbTriggerLevel
            // 
            this._rbTriggerLevel.AutoSize = true;
            this._rbTriggerLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTriggerLevel.Location = new System.Drawing.Point(19, 23);
            this._rbTriggerLevel.Name = "_rbTriggerLevel";
            this._rbTriggerLevel.Size = new System.Drawing.Size(14, 13);
            this._rbTriggerLevel.TabIndex = 0;
            this._rbTriggerLevel.TabStop = true;
            this._rbTriggerLevel.UseVisualStyleBackColor = true;
            this._rbTriggerLevel.CheckedChanged += new System.EventHandler(this.TriggerMode_CheckedChanged);
            // 
            // _groupBoxMultiRead
            // 
            this._groupBoxMultiRead.Controls.Add(this._numericTxtReRead);
            this._groupBoxMultiRead.Controls.Add(this._lbMultiRead);
            this._groupBoxMultiRead.Location = new System.Drawing.Point(397, 3);
            this._groupBoxMultiRead.Name = "_groupBoxMultiRead";
            this._groupBoxMultiRead.Size = new System.Drawing.Size(213, 57);
            this._groupBoxMultiRead.TabIndex = 2;
            this._groupBoxMultiRead.TabStop = false;
            this._groupBoxMultiRead.Text = "重复读取间隔";
            // 
            // _numericTxtReRead
            // 
            this._numericTxtReRead.AllowMinus = true;
            this._numericTxtReRead.AppName = " ";
            this._numericTxtReRead.DecimalPlaces = 0;
            this._numericTxtReRead.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._numericTxtReRead.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._numericTxtReRead.Limit = IDManager.ZComponent.LimitType.Numeric;
            this._numericTxtReRead.Location = new System.Drawing.Point(24, 24);
            this._numericTxtReRead.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this._numericTxtReRead.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this._numericTxtReRead.Name = "_numericTxtReRead";
            this._numericTxtReRead.Size = new System.Drawing.Size(68, 19);
            this._numericTxtReRead.TabIndex = 0;
            this._numericTxtReRead.Text = "0";
            this._numericTxtReRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numericTxtReRead.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this._numericTxtReRead.ValueChanged += new System.EventHandler(this._numericUpDownMultiRead_ValueChanged);
            this._numericTxtReRead.TextChanged += new System.EventHandler(this._numericTxtReRead_TextChanged);
            this._numericTxtReRead.Validating += new System.ComponentModel.CancelEventHandler(this._numericTxtReRead_Validating);
            // 
            // _lbMultiRead
            // 
            this._lbMultiRead.AutoSize = true;
            this._lbMultiRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbMultiRead.Location = new System.Drawing.Point(98, 27);
            this._lbMultiRead.Name = "_lbMultiRead";
            this._lbMultiRead.Size = new System.Drawing.Size(86, 12);
            this._lbMultiRead.TabIndex = 1;
            this._lbMultiRead.Text = "x 100ms(0-255)";
            // 
            // _groupBoxReadErrorCode
            // 
            this._groupBoxReadErrorCode.Controls.Add(this._lbErrorHex);
            this._groupBoxReadErrorCode.Controls.Add(this._tbErrorAscii);
            this._groupBoxReadErrorCode.Controls.Add(this._lbErrorAscii);
            this._groupBoxReadErrorCode.Controls.Add(this._tbErrorHex);
            this._groupBoxReadErrorCode.Location = new System.Drawing.Point(414, 184);
            this._groupBoxReadErrorCode.Name = "_groupBoxReadErrorCode";
            this._groupBoxReadErrorCode.Size = new System.Drawing.Size(196, 85);
            this._groupBoxReadErrorCode.TabIndex = 8;
            this._groupBoxReadErrorCode.TabStop = false;
            this._groupBoxReadErrorCode.Text = "读取错误(最多8字符)";
            // 
            // _lbErrorHex
            // 
            this._lbErrorHex.AutoSize = true;
            this._lbErrorHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbErrorHex.Location = new System.Drawing.Point(18, 55);
            this._lbErrorHex.Name = "_lbErrorHex";
            this._lbErrorHex.Size = new System.Drawing.Size(27, 12);
            this._lbErrorHex.TabIndex = 2;
            this._lbErrorHex.Text = "HEX";
            // 
            // _tbErrorAscii
            // 
            this._tbErrorAscii.AllowMinus = true;
            this._tbErrorAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbErrorAscii.Limit = IDManager.ZComponent.LimitType.Ascii;
            this._tbErrorAscii.Location = new System.Drawing.Point(65, 27);
            this._tbErrorAscii.Name = "_tbErrorAscii";
            this._tbErrorAscii.Size = new System.Drawing.Size(112, 19);
            this._tbErrorAscii.TabIndex = 1;
            this._tbErrorAscii.TextChanged += new System.EventHandler(this._tbErrorAscii_TextChanged);
            this._tbErrorAscii.Validating += new System.ComponentModel.CancelEventHandler(this.ErrorCode_Validating);
            // 
            // _lbErrorAscii
            // 
            this._lbErrorAscii.AutoSize = true;
            this._lbErrorAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbErrorAscii.Location = new System.Drawing.Point(18, 30);
            this._lbErrorAscii.Name = "_lbErrorAscii";
            this._lbErrorAscii.Size = new System.Drawing.Size(34, 12);
            this._lbErrorAscii.TabIndex = 0;
            this._lbErrorAscii.Text = "ASCII";
            // 
            // _tbErrorHex
            // 
            this._tbErrorHex.AllowMinus = true;
            this._tbErrorHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbErrorHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbErrorHex.Location = new System.Drawing.Point(65, 52);
            this._tbErrorHex.Name = "_tbErrorHex";
            this._tbErrorHex.Size = new System.Drawing.Size(112, 19);
            this._tbErrorHex.TabIndex = 3;
            this._tbErrorHex.TextChanged += new System.EventHandler(this._tbErrorHex_TextChanged);
            this._tbErrorHex.Validating += new System.ComponentModel.CancelEventHandler(this.ErrorCode_Validating);
            // 
            // OperationModeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._groupBoxTriggerOff);
            this.Controls.Add(this._groupBoxReadMode);
            this.Controls.Add(this._groupBoxTriggerOn);
            this.Controls.Add(this._groupBoxTiming);
            this.Controls.Add(this._groupBoxTriggerMode);
            this.Controls.Add(this._groupBoxMultiRead);
            this.Controls.Add(this._groupBoxReadErrorCode);
            this.Controls.Add(this._groupBoxBurst);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "OperationModeView";
            this.Size = new System.Drawing.Size(692, 277);
            this._groupBoxBurst.ResumeLayout(false);
            this._groupBoxBurst.PerformLayout();
            this._groupBoxTriggerOff.ResumeLayout(false);
            this._groupBoxTriggerOff.PerformLayout();
            this._groupBoxReadMode.ResumeLayout(false);
            this._groupBoxReadMode.PerformLayout();
            this._groupBoxTriggerOn.ResumeLayout(false);
            this._groupBoxTriggerOn.PerformLayout();
            this._groupBoxTiming.ResumeLayout(false);
            this._groupBoxTiming.PerformLayout();
            this._groupBoxTriggerMode.ResumeLayout(false);
            this._groupBoxTriggerMode.PerformLayout();
            this._groupBoxMultiRead.ResumeLayout(false);
            this._groupBoxMultiRead.PerformLayout();
            this._groupBoxReadErrorCode.ResumeLayout(false);
            this._groupBoxReadErrorCode.PerformLayout();
            this.ResumeLayout(false);
        }

        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxReadMode;
        private System.Windows.Forms.RadioButton _rbReadModeMulti1;
        private System.Windows.Forms.RadioButton _rbReadModeSingle;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTiming;
        private System.Windows.Forms.RadioButton _rbTimingRead;
        private System.Windows.Forms.RadioButton _rbTimingOff;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxMultiRead;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxReadErrorCode;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTriggerMode;
        private System.Windows.Forms.Label _lbOneshotTime2;
        private System.Windows.Forms.Label _lbOneshotTime;
        private System.Windows.Forms.RadioButton _rbTriggerOneshot;
        private System.Windows.Forms.RadioButton _rbTriggerLevel;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTriggerOff;
        private System.Windows.Forms.Label _lbTriggerOffHex;
        private System.Windows.Forms.Label _lbTriggerOffAscii;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOffHex;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOffAscii;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTriggerOn;
        private System.Windows.Forms.Label _lbTriggerOnHex;
        private System.Windows.Forms.Label _lbTriggerOnAscii;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOnHex;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOnAscii;
        private System.Windows.Forms.Label _lbErrorHex;
        private IDManager.ZComponent.LimitedTextBox _tbErrorAscii;
        private System.Windows.Forms.Label _lbErrorAscii;
        private IDManager.ZComponent.LimitedTextBox _tbErrorHex;
        private System.Windows.Forms.Label _lbMultiRead;
        private System.Windows.Forms.RadioButton _rbReadModeBurst;
        private IDManager.ZComponent.NumericTextBox _numericTxtReRead;
        private IDManager.ZComponent.NumericTextBox _numericTextBoxOneshotTime;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxBurst;
        private IDManager.ZComponent.NumericTextBox _numericTxtBurstInterval;
        private System.Windows.Forms.Label _lbBurst;
    }
}
