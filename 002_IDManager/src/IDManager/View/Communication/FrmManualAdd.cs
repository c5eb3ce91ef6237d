/*
 * A dialog that edits the IP address, subnet mask and gateway of a device record passed in by the
 * caller and sends them to the device through CoreUIManager, or asks it to switch to DHCP. The
 * constructor fills the three input views from the record. The Search button validates the inputs
 * and writes them back into that same record object, so the caller sees the new values after the
 * dialog closes. It then sends them by one of two paths chosen by the record's BootVer. The DHCP
 * button uses the same BootVer test, and both buttons end by closing the dialog with OK.
 */
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using IDManager.Midware.UITools;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using ZTools;
using System.Drawing;

namespace IDManager.View.Communication
{
    public partial class FrmManualAdd : Form
    {
        /// <summary>
        /// Holds the caller's record itself, and the button handlers overwrite its address fields
        /// in place.
        /// </summary>
        private DeviceRecord DevRecord;
        public string Local_IP;

        /// <summary>
        /// Static, so one lock is shared by every instance of this form.
        /// </summary>
        private static ReaderWriterLockSlim mRWLockSlim = new ReaderWriterLockSlim();
        private delegate bool WaitDelegate();
        public FrmManualAdd(DeviceRecord record)
        {
            InitializeComponent();
            this.Load += (sender, e) => { 
                
                this.CenterToParent();
            
            };
            DevRecord = record;
            // IPAddress.Parse throws if the record holds a null or malformed address string, so
            // the dialog cannot be built for such a record.
            _ctlEtherIPAddress.IPAddress = IPAddress.Parse(record.IPAddress);
            _ctlEtherSubnet.IPAddress = IPAddress.Parse(record.NetMask);
            _ctlEtherGateway.IPAddress = IPAddress.Parse(record.GetWay);
            SetLanControl();
        }

        private void SetLanControl()
        {
            // Fonts are replaced only for the English setting; otherwise the fonts from the form
            // resources stay.
            if (AppConfig.Instance.Lan == "en")
            {
                foreach (Control control in base.Controls)
                {
                    control.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
        }
        /// <summary>
        /// 等待回复
        /// </summary>
        private bool WaitForResponse()
        {           
            // Taking and at once releasing the write lock makes this call wait until no other
            // thread holds the lock.
            mRWLockSlim.EnterWriteLock();
            mRWLockSlim.ExitWriteLock();

            // The deadline is 3000 ms from now. Each pass re-sends ForceIp for the record and
            // sleeps 100 ms until ForceIpIsFinished reports true, which returns true; reaching the
            // deadline returns false.
            long timeout = ZTools.SysTime.CurrentTickMs() + 3000;  // 增加超时处理
            while (ZTools.SysTime.CurrentTickMs() < timeout)
            {
                mRWLockSlim.EnterReadLock();
                if (!CoreUIManager.Instance.ForceIpIsFinished())
                {
                    CoreUIManager.Instance.ForceIp(DevRecord);
                    mRWLockSlim.ExitReadLock();    // 先释放读锁
                    Thread.Sleep(100);
                    continue;
                }
                mRWLockSlim.ExitReadLock();
                return true;
                
            }
            return false; 

        }
        /// <summary>
        /// 搜索、强制设置IP
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (this._ctlEtherIPAddress.IsEmptyAddress())
            {
                MessageBox.Show("请输入IP");
            }
            else if (this._ctlEtherSubnet.IsEmptyAddress())
            {
                MessageBox.Show("请输入子网掩码");
            }
            else if (this._ctlEtherGateway.IsEmptyAddress())
            {
                MessageBox.Show("请输入网关地址");
            }
            else
            {
                // The same four BootVer markers are tested in _btnDHCP_Click, so both lists must
                // be kept alike.
                if (DevRecord.BootVer != null && (DevRecord.BootVer.Contains("V090100FBS") || DevRecord.BootVer.Contains("DPM") || DevRecord.BootVer.Contains("V300") || DevRecord.BootVer.Contains("V400")))
                {
                    this.Local_IP = DevRecord.IPAddress; //DevRecord由界面传进来，记录的是搜索设备的参数信息，修改前的信息，

                    // Index 0 flags a changed IP, 1 the mask and 2 the gateway. They are computed
                    // against the record before its fields are overwritten below.
                    int[] array = new int[3];
                    if (DevRecord.IPAddress != this._ctlEtherIPAddress.IPAddress.ToString())
                    {
                        array[0] = 1;
                    }
                    if (DevRecord.NetMask != this._ctlEtherSubnet.IPAddress.ToString())
                    {
                        array[1] = 1;
                    }
                    if (DevRecord.GetWay != this._ctlEtherGateway.IPAddress.ToString())
                    {
                        array[2] = 1;
                    }

                    uint nIP = NetworkAdaptorHelper.IpToInt(_ctlEtherIPAddress.IPAddress.ToString());
                    uint nNetMask = NetworkAdaptorHelper.IpToInt(this._ctlEtherSubnet.IPAddress.ToString());
                    uint nGateWay = NetworkAdaptorHelper.IpToInt(this._ctlEtherGateway.IPAddress.ToString());
                    Logger.Debug("nIP:" + nIP + "nNetMask:" + nNetMask + "nGateWay:" + nGateWay);
                    if ((nIP & nNetMask) != (nGateWay & nNetMask))
                    {
                        MessageBox.Show("IP地址/网关地址不在同一网段");
                        return;
                    }

                    //获取修改后的IP 地址、网关地址、子网地址信息
                    DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                    DevRecord.NetMask = this._ctlEtherSubnet.IPAddress.ToString();
                    DevRecord.GetWay = this._ctlEtherGateway.IPAddress.ToString();
                    if (array[1] != 0)//如果子网地址发生变化，先设置子网地址

                    {
                        CoreUIManager.Instance.ExecCommand(CommandBank.setSubnet(DevRecord.NetMask));
                    }
                    if (array[2] != 0)//如果网关地址发生变化，设置网关地址
                    {
                        CoreUIManager.Instance.ExecCommand(CommandBank.setGateway(DevRecord.GetWay));
                    }
                    if (array[0] != 0)//如果IP地址发生变化，设置IP地址
                    {
                        CoreUIManager.Instance.ExecCommand(CommandBank.setIP(DevRecord.IPAddress));
                    }

                    CoreUIManager.Instance.ForceIp(DevRecord.IPAddress + "+" + DevRecord.NetMask + "+" + DevRecord.GetWay);
                }
                else
                {
                    // Here the record is updated before the subnet check, so on a mismatch it
                    // already holds the entered values while the dialog stays open.
                    DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                    DevRecord.NetMask = this._ctlEtherSubnet.IPAddress.ToString();
                    DevRecord.GetWay = this._ctlEtherGateway.IPAddress.ToString();
                    DevRecord.EnDHCP = false;


                    uint nIP = NetworkAdaptorHelper.IpToInt(DevRecord.IPAddress);
                    uint nNetMask = NetworkAdaptorHelper.IpToInt(DevRecord.NetMask);
                    uint nGateWay = NetworkAdaptorHelper.IpToInt(DevRecord.GetWay);
                    Logger.Debug("nIP:" + nIP + "nNetMask:" + nNetMask + "nGateWay:" + nGateWay);
                    if ((nIP & nNetMask) != (nGateWay & nNetMask))
                    {
                        MessageBox.Show("IP地址/网关地址不在同一网段");
                        return;
                    }
                    // This path passes the whole record, with EnDHCP false marking a static
                    // address, instead of separate commands.
                    CoreUIManager.Instance.ForceIp(DevRecord);
                }
                // Reached only after the subnet check passes.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }
        /// <summary>
        /// 强制DHCP
        /// </summary>
        private void _btnDHCP_Click(object sender, System.EventArgs e)
        {
            if (DevRecord.BootVer != null && (DevRecord.BootVer.Contains("V090100FBS") || DevRecord.BootVer.Contains("DPM") || DevRecord.BootVer.Contains("V300") || DevRecord.BootVer.Contains("V400")))
            {
                
            }
            else
            {
                // The entered addresses are copied along with EnDHCP set to true, and the record
                // is handed to ForceIp.
                DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                DevRecord.NetMask = this._ctlEtherSubnet.IPAddress.ToString();
                DevRecord.GetWay = this._ctlEtherGateway.IPAddress.ToString();
                DevRecord.EnDHCP = true;
                CoreUIManager.Instance.ForceIp(DevRecord);
            }            
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
    }
}
