/*
 * Dialog that edits a device's IPv4 address, subnet mask and gateway, starting from the
 * DeviceRecord given to the constructor. The confirm button checks that all three fields are
 * filled and that IP and gateway share one masked network. It then writes the values into the
 * record and pushes them through CoreUIManager, either as commands for each changed field or as
 * one whole-record update, depending on the boot version. The auto button copies the adapter's
 * subnet and gateway from AppConfig, then pings hosts on the adapter's network in turn and puts
 * the first silent one into the IP field.
 */
using IDManager.Common;
using IDManager.DAL;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IDManager.View.Communication
{
    public partial class FrmDHCP : Form
    {
        private static ReaderWriterLockSlim mRWLockSlim = new ReaderWriterLockSlim();
        private delegate bool WaitDelegate();
        DeviceRecord DevRecord;
        /// <summary>
        /// Public; set to the device's address from before the change, and only on the command path
        /// of the confirm button.
        /// </summary>
        public string Local_IP;
        public FrmDHCP(DeviceRecord record)
        {
            InitializeComponent();
            Load += delegate
            {
                CenterToParent();
            };
            DevRecord = record;
            // IPAddress.Parse throws on a null or malformed string, so the record must carry valid
            // dotted addresses or the form cannot be built.
            _ctlEtherIPAddress.IPAddress = IPAddress.Parse(record.IPAddress);
            _ctlEtherSubnet.IPAddress = IPAddress.Parse(record.NetMask);
            _ctlEtherGateway.IPAddress = IPAddress.Parse(record.GetWay);
            SetLanControl();
        }
        void SetLanControl()
        {
            // Only the form's direct children get the new font. Here that is the docked panel: its
            // labels and buttons inherit the font, while the address inputs keep the font set on
            // them explicitly.
            if (AppConfig.Instance.Lan == "en")
            {
                foreach (Control cl in Controls)
                {
                    cl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
                }
            }
        }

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
            // Records whose boot version contains any of these four markers are updated field by
            // field through device commands. All others, including a null BootVer, go through the
            // whole-record update in the else branch.
            if (DevRecord.BootVer != null &&
                (DevRecord.BootVer.Contains("V090100FBS") || DevRecord.BootVer.Contains("DPM") || DevRecord.BootVer.Contains("V300") || DevRecord.BootVer.Contains("V400")))
            {
                Local_IP = DevRecord.IPAddress;
                int[] setcmdarray = new int[3];

                // The change flags must be taken before the record is overwritten below.
                // Afterwards every comparison would see equal strings and no command would be
                // sent.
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

                // Only changed fields produce a command, in the order mask, gateway, IP. If
                // nothing changed, no command is sent, but ForceIp still runs with the three
                // values joined by '+'.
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

                CoreUIManager.Instance.ForceIp(DevRecord.IPAddress + "+" + DevRecord.NetMask + "+" + DevRecord.GetWay);

            }
            else
            {
                DevRecord.IPAddress = _ctlEtherIPAddress.IPAddress.ToString();
                DevRecord.NetMask = _ctlEtherSubnet.IPAddress.ToString();
                DevRecord.GetWay = _ctlEtherGateway.IPAddress.ToString();
                // Marks the record as a static configuration before it is passed whole to ForceIp.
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
            // Reached only after a push on either branch; every failed check returns earlier and
            // leaves the dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        /// Subnet and gateway come from AppConfig, not from the device, and if either is missing or
        /// malformed no field changes. The IP field changes only when the scan returns an address.
        /// </summary>
        private async void _btnSet_Click(object sender, EventArgs e)
        {
            IPAddress adaptorSubnet, adaptorGateway;
            if (!IPAddress.TryParse(AppConfig.Instance.NwkAdaptorSubnet, out adaptorSubnet) ||
                !IPAddress.TryParse(AppConfig.Instance.NwkAdaptorGateWay, out adaptorGateway))
            {
                Console.WriteLine("未找到可用的IP地址。");
                return;
            }
            _ctlEtherSubnet.IPAddress = adaptorSubnet;
            _ctlEtherGateway.IPAddress = adaptorGateway;
            // 获取可用的IP地址
            IPAddress availableIp = await FindAvailableIpAddressAsync(_ctlEtherSubnet.IPAddress.ToString());

            if (availableIp != null)
            {
                _ctlEtherIPAddress.IPAddress = availableIp;
                Console.WriteLine($"找到可用的IP地址: {availableIp}");
            }
            else
            {
                Console.WriteLine("未找到可用的IP地址。");
            }
        }

        public async Task<IPAddress> FindAvailableIpAddressAsync(string subnetMask, int startIp = 2, int endIp = 253)
        {
            try
            {
                // 获取本地IP地址
                string localIp = AppConfig.Instance.NwkAdaptorIP;
                if (string.IsNullOrEmpty(localIp))
                {
                    Console.WriteLine("无法获取本地IP地址。");
                    return null;
                }

                // 将本地IP地址和子网掩码转换为IPAddress对象
                IPAddress localIpAddress = IPAddress.Parse(localIp);
                IPAddress subnetMaskAddress = IPAddress.Parse(subnetMask);

                // 计算网络地址
                IPAddress networkAddress = CalculateNetworkAddress(localIpAddress, subnetMaskAddress);

                for (int i = startIp; i <= endIp; i++)
                {
                    IPAddress ipAddress = GetIpAddressFromNetworkAddress(networkAddress, i);
                    if (ipAddress == null)
                    {
                        continue;
                    }

                    // 异步检查IP地址的可用性
                    if (await IsIpAddressAvailableAsync(ipAddress))
                    {
                        return ipAddress;
                    }
                }
                // 未找到可用的IP地址
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("发生错误: " + ex.Message);
                return null;
            }
        }

        private static IPAddress CalculateNetworkAddress(IPAddress ipAddress, IPAddress subnetMask)
        {
            // 获取IP地址和子网掩码的字节数组
            byte[] ipBytes = ipAddress.GetAddressBytes();
            byte[] maskBytes = subnetMask.GetAddressBytes();
            byte[] networkBytes = new byte[4];

            // 按位与操作计算网络地址
            for (int i = 0; i < 4; i++)
            {
                networkBytes[i] = (byte)(ipBytes[i] & maskBytes[i]);
            }

            return new IPAddress(networkBytes);
        }

        private static IPAddress GetIpAddressFromNetworkAddress(IPAddress networkAddress, int host)
        {
            // 获取网络地址的字节数组
            byte[] networkBytes = networkAddress.GetAddressBytes();
            byte[] newIpBytes = new byte[4];
            Array.Copy(networkBytes, newIpBytes, 4);

            // 增加主机部分
            newIpBytes[3] += (byte)host;

            try
            {
                return new IPAddress(newIpBytes);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// An address counts as free only when the ping times out. A reply, any other status, or an
        /// exception while pinging marks it as used, so the scan moves on.
        /// </summary>
        private static async Task<bool> IsIpAddressAvailableAsync(IPAddress ipAddress)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = await ping.SendPingAsync(ipAddress.ToString(), 1000); // 设置超时1秒
                                                                                            // 只要有回应，就认为被使用，否则认为可用
                    if (reply.Status == IPStatus.TimedOut)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Ping 失败，认为不可用");
                return false;
            }
        }

    }
}
