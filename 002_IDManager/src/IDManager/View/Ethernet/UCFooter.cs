/*
 * Provides the footer bar of the Ethernet setup wizard, with Back and Next buttons whose clicks
 * are re-raised as the control's own events for the hosting panel. UpdateStep maps the current
 * step to a stage from 0 to 3 through EthernetPanelUtility.GetNowStep, disables Back at stage 0
 * and relabels Next as the finish button at stage 3. When the configured language is "en", fonts
 * and button labels are switched to English. The utility class also supplies display text for
 * connection types and an all-zero check for byte arrays.
 */
using IDManager.Common;
using System;
using System.Windows.Forms;

namespace IDManager.View.Ethernet
{
    internal partial class UCFooter : UserControl
    {
        /// <summary>
        /// Each event starts with an empty delegate, so the click handlers can raise it without a
        /// null check.
        /// </summary>
        public event EventHandler CancelButton_Push = delegate { };
        public event EventHandler NextButton_Push = delegate { };
        public event EventHandler BackButton_Push = delegate { };

        public UCFooter()
        {
            // Must run before SetLanControl, because the buttons and bar exist only after it.
            this.InitializeComponent();

            // 언어에 맞게 컨트롤 글꼴 변경
            this.SetLanControl();
        }

        /// <summary>
        /// 언어에 맞게 컨트롤 글꼴 변경
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                // Only direct children are touched: the bar and both buttons.
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                this._btnNext.Text = "Next";
                this._btnBack.Text = "Back";
            }
        }

        /// <summary>
        /// 다음 단계로 버튼 Text 갱신
        /// </summary>
        public void UpdateStep(StepType_E nowStep)
        {
            // Back is disabled only for stage 0, which covers None and Step1.
            this._btnBack.Enabled = EthernetPanelUtility.GetNowStep(nowStep) != 0;

            if (AppConfig.Instance.Lan == "en")
            {
                // For example, a step that maps to stage 3 shows "Finished", and Step2 (stage 1)
                // shows "Next".
                this._btnNext.Text = EthernetPanelUtility.GetNowStep(nowStep) == 3 ? "Finished" : "Next";
            }
            else
            {
                this._btnNext.Text = EthernetPanelUtility.GetNowStep(nowStep) == 3 ? "完成" : "下一步";
            }
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            this.CancelButton_Push(this, e);
        }

        private void _btnBack_Click(object sender, EventArgs e)
        {
            this.BackButton_Push(this, e);
        }

        private void _btnNext_Click(object sender, EventArgs e)
        {
            this.NextButton_Push(this, e);
        }
    }

    internal static class EthernetPanelUtility
    {
        /// <summary>
        /// 현재 단계 확인
        /// </summary>
        /// <param name="nowStep">현재 스텝</param>
        /// <returns>현재 단계 (0 ~ 3)</returns>
        public static int GetNowStep(StepType_E nowStep)
        {
            switch (nowStep)
            {
                case StepType_E.None:
                case StepType_E.Step1: return 0;
                case StepType_E.Step2: return 1;
                case StepType_E.Step3IO_PLC_TCPUDP:
                case StepType_E.Step3IO_PC_TCPUDP:
                case StepType_E.Step3CMD_PLC_TCPSvr:
                case StepType_E.Step3CMD_PC_TCPSvr: return 2;
            }

            // Any step not listed above, including values added to the enum later, is treated as
            // the final stage.
            return 3;
        }

        /// <summary>
        /// 연결 타입에 맞게 텍스트를 반환합니다.
        /// </summary>
        /// <param name="conType">연결 타입</param>
        public static string GetConnectTypeText(ConnectType conType)
        {
            // Connection types without a case here yield an empty string.
            return conType switch
            {
                ConnectType.EthernetIp => "Ethernet/IP(TM)",
                ConnectType.Profinet => "Profinet",
                ConnectType.Modbus => "Modbus",
                ConnectType.SSI => "SSI",
                ConnectType.TCP => "TCP",
                ConnectType.UDP => "UDP",
                _ => string.Empty,
            };
        }

        /// <summary>
        /// 배열 값이 모두 0으로 비어있는지 판독
        /// </summary>
        /// <param name="address">확인할 배열</param>
        public static bool IsEmptyAddress(byte[] address)
        {
            // An empty array has no non-zero byte, so it returns true.
            for (int i = 0; i < address.Length; ++i)
            {
                if (address[i] != 0) return false;
            }

            return true;
        }
    }
}
