/*
 * Runs a four-page Ethernet setup wizard, showing one step control at a time inside _panelInput.
 * The footer's Next and Back events call NextStep or BackStep, which pick the next StepType_E from
 * the current step and the choices held by _step1, _step2 and _step3. UpdateStep then shows the
 * matching page, refreshes the header and footer, and re-initializes page 2 or 3.
 * EthernetPanelUtility.GetNowStep turns a step into a page index: 0 shows _step1, 1 shows _step2,
 * 2 shows _step3 and 3 shows _step4. Entered values are written into the shared GlobalOpt passed
 * to the constructor as the user leaves pages 2 and 3. ApplyWizerd copies the same values into
 * another target.
 */
using System;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.Common;
using IDManager.View.Ethernet.Detail;
using Ixtelin.Reader;

namespace IDManager.View.Ethernet
{
    internal partial class FrmWizard : Form
    {
        /// <summary>
        /// Progress header; InitializeComponent creates it and passes each step to it from
        /// UpdateStep.
        /// </summary>
        UCWizardHeader _flowControl;

        /// <summary>
        /// Current wizard step; navigation, page visibility and the save points all branch on it.
        /// </summary>
        StepType_E _nowStep;
        GlobalOpt _config;

        /// <summary>
        /// PLC protocol given by the caller; it feeds the RS-232C check on finish and
        /// _step3.SetInputParam.
        /// </summary>
        PlcProtocol _lastPlcMode;

        /// <summary>
        /// MSL mode and tag ID given by the caller; CheckSelectableProtocol uses them to reject
        /// some connection types.
        /// </summary>
        MslMode _selectingMslMode;
        uint _mslTagID;

        /// <summary>
        /// Becomes true only after Next on a last page passes the finish checks, so FormClosing
        /// then skips its prompt.
        /// </summary>
        bool _isFinishWizerd = false;

        /// <summary>
        /// 初期化
        /// </summary>
        public FrmWizard(GlobalOpt config, PlcProtocol lastplcProc, MslMode mslmode, uint mslId, bool isOutDataLimitOff)
        {
            // Must come before InitializeComponent, which adds _step3 to _panelInput and sets its
            // properties; _step3 is built here because it takes the device name as a constructor
            // argument.
            _step3 = new UCStep3(config.DeviceName.ToStringUtf8());
            InitializeComponent();

            // Centering waits for Load, when the owner is known.
            Load += (_, e) =>
            {
                CenterToParent();
            };

            _nowStep = StepType_E.Step1;

            _lastPlcMode = lastplcProc;

            _config = config;
            _step4.Settings = config;
            _step4.SelectingMslMode = mslmode;
            _step4.IsOutDataLimitOff = isOutDataLimitOff;

            _selectingMslMode = mslmode;
            _mslTagID = mslId;

            // With _nowStep at Step1 this shows only _step1; both init branches in UpdateStep are
            // skipped.
            UpdateStep(true);
            SetLanControl();
        }
        private void SetLanControl()
        {
            // Only the form's direct children (header, panel, footer) get the font here; each step
            // control switches its own texts in its constructor.
            if (AppConfig.Instance.Lan == "en")
            {
                Control.ControlCollection controls = this.Controls;
                foreach (Control ctrl in controls)
                {
                    ctrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }
        /// <summary>
        /// 戻るボタンのクリックコールバック
        /// </summary>
        void ucFooter_BackBtnClick(object sender, EventArgs e)
        {
            // BackStep returns None only for Step1 or an unknown step, so Back on the first page
            // does nothing.
            var preStep = BackStep(_nowStep);
            if (preStep == StepType_E.None)
            {
                return;
            }
            // Leaving page 3 backwards still stores its entries in _config, so they are not lost
            // when the user returns.
            if (EthernetPanelUtility.GetNowStep(_nowStep) == 3)
            {
                // 戻る前にStep4の設定を保存
                _step4.SetInputParam(_config, false);
            }
            _nowStep = preStep;
            UpdateStep(true);
        }

        /// <summary>
        /// 次へ
        /// </summary>
        void ucFooter_NextButtonClick(object sender, EventArgs e)
        {
            // NextStep returns None for every Step4 page, so Next there tries to finish the wizard
            // instead of moving on.
            var nextStep = NextStep(_nowStep);
            if (nextStep == StepType_E.None)
            {
                if (CheckFinishableWizerd())
                {
                    // Page 3 values go into _config before the dialog closes with OK.
                    if (EthernetPanelUtility.GetNowStep(_nowStep) == 3)
                    {
                        _step4.SetInputParam(_config, false);
                    }
                    // Set before Close so that FormClosing sees a finished wizard and does not
                    // ask.
                    _isFinishWizerd = true;
                    DialogResult = DialogResult.OK;
                    base.Close();
                }
                return;
            }

            // Leaving page 2: first the connection type is checked against the MSL settings, then
            // the choice is written to _config. A rejected choice keeps the user on page 2.
            if (EthernetPanelUtility.GetNowStep(_nowStep) == 2)
            {
                // UCStep3画面では接続方式を選択するため、選択が行われているかチェック
                if (!CheckSelectableProtocol())
                {
                    return;
                }
                _step3.SetInputParam(_config, _lastPlcMode);
            }

            _nowStep = nextStep;
            UpdateStep(true);
        }

        /// <summary>
        /// Wizard終了が可能かチェック
        /// </summary>
        bool CheckFinishableWizerd()
        {
            // The IP check on page 3 runs first; if it fails, the wizard stays open.
            if (!_step4.CheckIPEnable())
            {
                return false;
            }

            // A null result from IsRs232CPlcProtocol counts as not RS-232C.
            bool isSelectRS232CPlc = PlcHelper.IsRs232CPlcProtocol(_lastPlcMode) ?? false;
            // An RS-232C protocol with a PLC connection asks a yes/no question; only Yes lets the
            // wizard finish.
            if ((isSelectRS232CPlc) && (_step3.IsPLCConnecition()))
            {
                //RS-232Cを選択していればPLC Connectionは選択してはいけない
                if (ShowMessage.YesNoQuestion("禁用RS-232C的PLC链接设置?", Program.ApplicationName,
                    MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// PLC Modeとプロトコルが同時選択不可の組み合わせにないかをチェック
        /// </summary>
        bool CheckSelectableProtocol()
        {
            // With no MSL mode, every connection type is allowed.
            if (_selectingMslMode == MslMode.MSLNONE)
            {
                // 未選択なので、両方共許可
                return true;
            }

            // EthernetIp and Profinet fail whenever the tag ID is above 0. TCP and UDP also need
            // MSLMULTIHEAD mode. For example, MSLMULTIHEAD with ID 0 and TCP passes, but ID 5
            // fails. Modbus, SSI and other types always pass.
            switch (_step3.NowSelectConnectType)
            {
                case ConnectType.EthernetIp:
                case ConnectType.Profinet:
                    if (0 < _mslTagID)
                    {
                        ShowMessage.Information("PLC Mode值无效", Program.ApplicationName);
                        return false;
                    }
                    break;

                case ConnectType.TCP:
                case ConnectType.UDP:
                    if (0 < _mslTagID || _selectingMslMode != MslMode.MSLMULTIHEAD)
                    {
                        ShowMessage.Information("PLC Mode值无效", Program.ApplicationName);
                        return false;
                    }
                    break;

                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Every call in this class passes true, so page 2 or 3 is re-initialized each time it is
        /// shown.
        /// </summary>
        void UpdateStep(bool isModeChanged)
        {
            StepVisible();

            _flowControl.UpdateStep(_nowStep);
            _ucFooter.UpdateStep(_nowStep);

            if (isModeChanged)
            {
                // Page 2 is re-initialized for the current step variant. Page 3 also gets the
                // connection type chosen on page 2 and whether command trigger was chosen (not
                // IO).
                if (EthernetPanelUtility.GetNowStep(_nowStep) == 2)
                {
                    _step3.InitalizeStep(_nowStep);
                }
                if (EthernetPanelUtility.GetNowStep(_nowStep) == 3)
                {
                    _step4.InitalizeStep(_nowStep, _step3.NowSelectConnectType, !_step1.IsSelectIO);
                }
            }
        }

        void StepVisible()
        {
            // Any page index other than 0 to 3 leaves visibility unchanged.
            switch (EthernetPanelUtility.GetNowStep(_nowStep))
            {
                case 0:
                    _step1.Visible = true;
                    _step2.Visible = false;
                    _step3.Visible = false;
                    _step4.Visible = false;
                    break;
                case 1:
                    _step1.Visible = false;
                    _step2.Visible = true;
                    _step3.Visible = false;
                    _step4.Visible = false;
                    break;
                case 2:
                    _step1.Visible = false;
                    _step2.Visible = false;
                    _step3.Visible = true;
                    _step4.Visible = false;
                    break;
                case 3:
                    _step1.Visible = false;
                    _step2.Visible = false;
                    _step3.Visible = false;
                    _step4.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// ステップを“戻る”
        /// </summary>
        StepType_E BackStep(StepType_E nowStep)
        {
            // Inverse of NextStep, rebuilt from the selections rather than stored history. For
            // example, Step4TCPSvr goes back to Step3CMD_PLC_TCPSvr or Step3CMD_PC_TCPSvr,
            // depending on the PLC choice on page 1. Fieldbus pages always return to a PLC variant
            // of step 3.
            switch (nowStep)
            {
                case StepType_E.Step1:
                    return StepType_E.None;
                case StepType_E.Step2:
                    return StepType_E.Step1;
                case StepType_E.Step3IO_PLC_TCPUDP:
                case StepType_E.Step3IO_PC_TCPUDP:
                case StepType_E.Step3CMD_PLC_TCPSvr:
                case StepType_E.Step3CMD_PC_TCPSvr:
                    return StepType_E.Step2;
                case StepType_E.Step4EIP:
                case StepType_E.Step4Profinet:
                case StepType_E.Step4Modbus:
                case StepType_E.Step4SSI:
                    return (_step1.IsSelectIO ? StepType_E.Step3IO_PLC_TCPUDP : StepType_E.Step3CMD_PLC_TCPSvr);
                case StepType_E.Step4TCPClient:
                case StepType_E.Step4UDPClient:
                    return (_step2.IsSelectPlc ? StepType_E.Step3IO_PLC_TCPUDP : StepType_E.Step3IO_PC_TCPUDP);
                case StepType_E.Step4TCPSvr:
                    return (_step2.IsSelectPlc ? StepType_E.Step3CMD_PLC_TCPSvr : StepType_E.Step3CMD_PC_TCPSvr);

                default:
                    return StepType_E.None;
            }
        }

        /// <summary>
        /// ステップ“次へ”
        /// </summary>
        StepType_E NextStep(StepType_E nowStep)
        {
            // Runs on every Next request, before the next step is worked out.
            _step4.SetLanControl();
            switch (nowStep)
            {
                case StepType_E.Step4EIP:
                case StepType_E.Step4Profinet:
                case StepType_E.Step4Modbus:
                case StepType_E.Step4SSI:
                case StepType_E.Step4TCPClient:
                case StepType_E.Step4UDPClient:
                case StepType_E.Step4TCPSvr:
                    {
                        return StepType_E.None;
                    }

                case StepType_E.Step1:
                    return StepType_E.Step2;
                // The page 0 and page 1 choices together pick one of four step-3 variants. For
                // example, IO trigger with PC output gives Step3IO_PC_TCPUDP.
                case StepType_E.Step2:
                    if (_step1.IsSelectIO)
                    {
                        return (_step2.IsSelectPlc ? StepType_E.Step3IO_PLC_TCPUDP : StepType_E.Step3IO_PC_TCPUDP);
                    }
                    else
                    {
                        return (_step2.IsSelectPlc ? StepType_E.Step3CMD_PLC_TCPSvr : StepType_E.Step3CMD_PC_TCPSvr);
                    }

                // A connection type with no case here breaks out to the final None.
                case StepType_E.Step3IO_PLC_TCPUDP:
                    switch (_step3.NowSelectConnectType)
                    {
                        case ConnectType.EthernetIp:
                            return StepType_E.Step4EIP;
                        case ConnectType.Profinet:
                            return StepType_E.Step4Profinet;
                        case ConnectType.Modbus:
                            return StepType_E.Step4Modbus;
                        case ConnectType.SSI:
                            return StepType_E.Step4SSI;
                        case ConnectType.TCP:
                            return StepType_E.Step4TCPClient;
                        case ConnectType.UDP:
                            return StepType_E.Step4UDPClient;
                    }
                    break;

                // With PC output only TCP or UDP clients have a page 3.
                case StepType_E.Step3IO_PC_TCPUDP:
                    switch (_step3.NowSelectConnectType)
                    {
                        case ConnectType.TCP:
                            return StepType_E.Step4TCPClient;
                        case ConnectType.UDP:
                            return StepType_E.Step4UDPClient;
                    }
                    break;

                // With command trigger, TCP maps to the server page and UDP has no case.
                case StepType_E.Step3CMD_PLC_TCPSvr:
                    switch (_step3.NowSelectConnectType)
                    {
                        case ConnectType.EthernetIp:
                            return StepType_E.Step4EIP;
                        case ConnectType.Profinet:
                            return StepType_E.Step4Profinet;
                        case ConnectType.Modbus:
                            return StepType_E.Step4Modbus;
                        case ConnectType.SSI:
                            return StepType_E.Step4SSI;
                        case ConnectType.TCP:
                            return StepType_E.Step4TCPSvr;
                    }
                    break;

                case StepType_E.Step3CMD_PC_TCPSvr:
                    return StepType_E.Step4TCPSvr;

            }
            return StepType_E.None;
        }

        /// <summary>
        /// Wizerdの内容を適用
        /// </summary>
        public void ApplyWizerd(GlobalOpt target)
        {
            // Writes both pages into the target with true, while navigation saves page 3 with
            // false.
            _step3.SetInputParam(target, _lastPlcMode);
            _step4.SetInputParam(target, true);
        }

        /// <summary>
        /// Closing before the wizard is finished asks for confirmation, and Cancel keeps the form
        /// open. Both language branches do the same thing and differ only in the message text.
        /// </summary>
        void EthernetWizerdForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (AppConfig.Instance.Lan == "en")
            {
                if (!_isFinishWizerd)
                {
                    if (MessageBox.Show("The setting of Ethernet communication will be interrupted.", Program.ApplicationName,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                if (!_isFinishWizerd)
                {
                    if (MessageBox.Show("中断以太网通信设置", Program.ApplicationName,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
    }
}
