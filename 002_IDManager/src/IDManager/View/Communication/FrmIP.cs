/*
 * Dialog for choosing between a static address and DHCP for a device, starting from the values in
 * the given DeviceRecord. A checkbox switches modes: unchecked leaves the three address fields
 * editable and enables confirm, while checked makes them read-only and enables the DHCP button.
 * Confirm validates and pushes a static configuration the same way as FrmDHCP; the DHCP button
 * sends the whole record with EnDHCP set. For devices whose boot version contains one of four
 * markers, the checkbox and DHCP button are hidden, leaving only the static path.
 */
using IDManager.Common;
using IDManager.DAL;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IDManager.View.Communication
{
    public partial class FrmIP : Form
    {
        DeviceRecord DevRecord;
        /// <summary>
        /// Public; set to the device's address from before the change, and only on the command path
        /// of confirm.
        /// </summary>
        public string Local_IP;
        public FrmIP(DeviceRecord record)
        {
            InitializeComponent();
            Load += delegate
            {
                CenterToParent();
            };
            DevRecord = record;
            _ctlEtherIPAddress.IPAddress = System.Net.IPAddress.Parse(record.IPAddress);
            _ctlEtherSubnet.IPAddress = System.Net.IPAddress.Parse(record.NetMask);
            _ctlEtherGateway.IPAddress = System.Net.IPAddress.Parse(record.GetWay);
            SetLanControl();
            // The hidden checkbox stays unchecked, so these devices remain in static mode with
            // confirm enabled.
            if (DevRecord.BootVer != null &&
                (DevRecord.BootVer.Contains("V090100FBS") || DevRecord.BootVer.Contains("DPM") || DevRecord.BootVer.Contains("V300") || DevRecord.BootVer.Contains("V400")))
            {
                _btnDHCP.Visible = false;
                _chkAuto.Visible = false;
            }
            // CheckedChanged does not fire during construction, so the initial enabled and
            // read-only states are applied here with the same rules as the handler.
            btnSearch.Enabled = !_chkAuto.Checked;
            _btnDHCP.Enabled = _chkAuto.Checked;
            _ctlEtherSubnet.ReadOnly = _ctlEtherGateway.ReadOnly = _ctlEtherIPAddress.ReadOnly = _chkAuto.Checked;
        }
        void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                foreach (Control cl in Controls)
                {
                    cl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
                }
            }
        }



        private void _btnDHCP_Click(object sender, EventArgs e)
        {
            // For the four boot-version markers nothing is sent and the dialog just closes with
            // OK. Other devices get the current field values with EnDHCP true in one ForceIp call,
            // without the empty-field or network checks done by confirm.
            if (DevRecord.BootVer != null &&
                (DevRecord.BootVer.Contains("V090100FBS") || DevRecord.BootVer.Contains("DPM") || DevRecord.BootVer.Contains("V300") || DevRecord.BootVer.Contains("V400")))
            {

            }
            else
            {
                DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                DevRecord.NetMask = _ctlEtherSubnet.IPAddress.ToString();
                DevRecord.GetWay = _ctlEtherGateway.IPAddress.ToString();
                DevRecord.EnDHCP = true;

                CoreUIManager.Instance.ForceIp(DevRecord);


            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _chkAuto_CheckedChanged(object sender, EventArgs e)
        {
            btnSearch.Enabled = !_chkAuto.Checked;
            _btnDHCP.Enabled = _chkAuto.Checked;
            _ctlEtherSubnet.ReadOnly = _ctlEtherGateway.ReadOnly = _ctlEtherIPAddress.ReadOnly = _chkAuto.Checked;
        }

        /// <summary>
        /// Same steps as the confirm button of FrmDHCP: empty fields stop with a message, and IP
        /// and gateway must share the masked network. Then either per-field commands for changed
        /// values (mask, gateway, then IP) or a whole-record update with EnDHCP false.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (_ctlEtherIPAddress.IsEmptyAddress())
            {
                MessageBox.Show("请输入IP");
                return;
            }


            if (_ctlEtherSubnet.IsEmptyAddress())
            {
                MessageBox.Show("请输入子网掩码");
                return;
            }

            if (_ctlEtherGateway.IsEmptyAddress())
            {
                MessageBox.Show("请输入网关地址");
                return;
            }
            if (DevRecord.BootVer != null &&
                (DevRecord.BootVer.Contains("V090100FBS") || DevRecord.BootVer.Contains("DPM") || DevRecord.BootVer.Contains("V300") || DevRecord.BootVer.Contains("V400")))
            {
                Local_IP = DevRecord.IPAddress;
                int[] setcmdarray = new int[3];

                // Flags are computed before the record is overwritten; otherwise all three would
                // compare equal.
                if (DevRecord.IPAddress != _ctlEtherIPAddress.IPAddress.ToString())
                {
                    setcmdarray[0] = 1;//修改IP
                }

                if (DevRecord.NetMask != _ctlEtherSubnet.IPAddress.ToString())
                {
                    setcmdarray[1] = 1;
                }

                if (DevRecord.GetWay != _ctlEtherGateway.IPAddress.ToString())
                {
                    setcmdarray[2] = 1;
                }

                uint nIP = ZTools.NetworkAdaptorHelper.IpToInt(_ctlEtherIPAddress.IPAddress.ToString());
                uint nNetMask = ZTools.NetworkAdaptorHelper.IpToInt(_ctlEtherSubnet.IPAddress.ToString());
                uint nGateWay = ZTools.NetworkAdaptorHelper.IpToInt(_ctlEtherGateway.IPAddress.ToString());
                ZTools.Logger.Debug("nIP:" + nIP.ToString() + "nNetMask:" + nNetMask.ToString() + "nGateWay:" + nGateWay.ToString());
                if ((nIP & nNetMask) != (nGateWay & nNetMask))
                {
                    MessageBox.Show("IP地址/网关地址不在同一网段");
                    return;
                }

                DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                DevRecord.NetMask = _ctlEtherSubnet.IPAddress.ToString();
                DevRecord.GetWay = _ctlEtherGateway.IPAddress.ToString();

                if (setcmdarray[1] != 0)
                {

                    CoreUIManager.Instance.ExecCommand(DAL.Protocol.Base.CommandBank.setSubnet(DevRecord.NetMask));
                }

                if (setcmdarray[2] != 0)
                {

                    CoreUIManager.Instance.ExecCommand(DAL.Protocol.Base.CommandBank.setGateway(DevRecord.GetWay));
                }

                if (setcmdarray[0] != 0)
                {

                    CoreUIManager.Instance.ExecCommand(DAL.Protocol.Base.CommandBank.setIP(DevRecord.IPAddress));
                }

                // ForceIp runs even when no field changed, with the three values joined by '+'.
                CoreUIManager.Instance.ForceIp(DevRecord.IPAddress + "+" + DevRecord.NetMask + "+" + DevRecord.GetWay);

            }
            else
            {
                DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                DevRecord.NetMask = _ctlEtherSubnet.IPAddress.ToString();
                DevRecord.GetWay = _ctlEtherGateway.IPAddress.ToString();
                DevRecord.EnDHCP = false;

                uint nIP = ZTools.NetworkAdaptorHelper.IpToInt(DevRecord.IPAddress);
                uint nNetMask = ZTools.NetworkAdaptorHelper.IpToInt(DevRecord.NetMask);
                uint nGateWay = ZTools.NetworkAdaptorHelper.IpToInt(DevRecord.GetWay);
                ZTools.Logger.Debug("nIP:" + nIP.ToString() + "nNetMask:" + nNetMask.ToString() + "nGateWay:" + nGateWay.ToString());
                if ((nIP & nNetMask) != (nGateWay & nNetMask))
                {
                    MessageBox.Show("IP地址/网关地址不在同一网段");
                    return;
                }

                CoreUIManager.Instance.ForceIp(DevRecord);
            }

            // Reached only after a push; any failed check returns earlier and leaves the dialog
            // open.
            DialogResult = DialogResult.OK;
            Close();
        }


    }
}
