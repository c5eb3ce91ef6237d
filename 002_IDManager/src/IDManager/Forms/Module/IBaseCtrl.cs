/*
 * Abstract base for parameter-page user controls bound to one reader. Initialize stores the
 * reader; after that, the option accessors forward to it and DeviceSN reads its serial number.
 * OnLoadSucc is a hook that derived pages override to draw once loading ends. Public delegate
 * fields let a page receive refresh requests, each carrying a freeze flag, for each parameter
 * group.
 */
using IDManager.DAL;
using Newtonsoft.Json;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.Dev;
using Ixtelin.Reader.Net;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using IDManager.Midware.Tools;
using Google.Protobuf.WellKnownTypes;

namespace IDManager.DAL
{
	/// <summary>
	/// Type descriptions for this abstract control are supplied by AbstractCommunicatorProvider.
	/// </summary>
	[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(AbstractCommunicatorProvider))]
	public abstract class IBaseCtrl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set only by Initialize and null until then.
		/// </summary>
		private Reader _readerConfig;

		#region 界面刷新
		/// <summary>
		/// 数据编辑参数界面刷新
		/// </summary>
		public delegate void UploadDataEdit(bool bFreeze);
		/// <summary>
		/// These handler fields are plain delegates, not events. They stay null until assigned, and
		/// any holder may overwrite or invoke them, so invokers need a null check.
		/// </summary>
		public UploadRS UploadRSHandler;
		/// <summary>
		/// 以太网通讯刷新
		/// </summary>
		public delegate void UploadEthernet(bool bFreeze);
		/// <summary>
		/// IO参数刷新
		/// </summary>
		public delegate void UploadIO(bool bFreeze);
		public UploadRS UploadIOHandler;
		/// <summary>
		/// 图像保存刷新
		/// </summary>
		public delegate void UploadImageSave(bool bFreeze);
		public UploadImageSave UploadImageSaveHandler;
		/// <summary>
		/// 工作模式刷新
		/// </summary>
		public delegate void UploadMasterSlave(bool bFreeze);
		public delegate void UploadOperationMode(bool bFreeze);
		/// <summary>
		/// 其他参数刷新
		/// </summary>
		public delegate void UploadOther(bool bFreeze);
		public UploadOperationMode UploadOperationModeHandler;
		public UploadOperationMode UploadMasterSlaveHandler;
		public UploadOther UploadOtherHandler;

		/// <summary>
		/// RS485 / RS232D 参数刷新
		/// </summary>
		public delegate void UploadRS(bool bFreeze);

		/// <summary>
		/// 读码结果参数刷新
		/// </summary>
		public delegate void UploadResult(bool bFreeze);
		public UploadResult UploadResultHandler;

		public delegate void UploadVerification(bool bFreeze);
		public UploadOperationMode UploadVerificationHandler;

		public UploadOperationMode UploadDataEditHandler;
		public UploadEthernet UploadEthernetHandler;
		#endregion
		#region 构造函数
		public IBaseCtrl()
		{
		}
		/// <summary>
		/// Looks the reader up again through CoreUIManager by this control's serial number instead
		/// of using the stored reader. Does nothing when no reader is found.
		/// </summary>
		public void SetAutoLoadAfterSendConfig()
		{
			Reader reader = CoreUIManager.Instance.ReaderOfSerialNum(this.DeviceSN);
			if (reader != null)
			{
				reader.IsAutoLoadAfterSendConfig = true;
			}
		}

		#endregion

		#region readerConfig
		public Reader Reader
		{
			get
			{
				return this._readerConfig;
			}
		}

		/// <summary>
		/// Overrides should call the base so that Reader and DeviceSN return the new reader.
		/// </summary>
		public virtual void Initialize(Reader reader)
		{
			this._readerConfig = reader;
		}

		/// <summary>
		/// 加载完成之后，调用该函数绘制界面，弥补构造函数里的不足
		/// </summary>
		public virtual void OnLoadSucc()
		{

		}


		#endregion

		#region EthernetOpt
		public string DeviceSN
		{
			get
			{
				return this.Reader?.DeviceSN;
			}
		}

		/// <summary>
		/// This and the accessors below dereference the stored reader directly, so calling one
		/// before Initialize throws NullReferenceException, whereas DeviceSN returns null.
		/// </summary>
		public Ixtelin.Reader.Net.EthernetOpt EthernetOpt()
		{
			return _readerConfig.EthernetOpt();
		}
		public Ixtelin.Reader.Net.GroupingOpt GroupingOpt()
		{
			// The null-conditional covers only a missing global Ethernet option, returning null
			// for grouping in that case instead of throwing.
			return this._readerConfig.GlobalEthernetOpt()?.GroupingOpt;
		}
		public Ixtelin.Reader.GlobalOpt GlobalOpt()
		{
			return this._readerConfig.GlobalOpt();
		}
		public Ixtelin.Reader.Net.EthernetClientOpt EthClientOpt()
		{
			return this._readerConfig.EthClientOpt();
		}
		public Ixtelin.Reader.Net.EthernetServerOpt EthServerOpt()
		{
			return this._readerConfig.EthServerOpt();
		}
		public Ixtelin.Reader.Bank.SetBankOpt BankOpt()
		{
			return _readerConfig.BankOpt();
		}

		public Ixtelin.Reader.Bank.BankChannelOpt BankChannelOpt(int bankId)
		{
			return _readerConfig.BankChannelOpt(bankId);
		}

		public Ixtelin.Reader.Bank.Code.CodeItemOpt CodeItemEnabled(int bankId)
		{
			return _readerConfig.CodeItemEnabled(bankId);
		}
		public string CodeNamesEnabled(int bankId)
		{
			return _readerConfig.CodeNamesEnabled(bankId);
		}

		public Ixtelin.Reader.ReadingOpt ReadingOpt()
		{
			return _readerConfig.ReadingOpt();
		}

		public Ixtelin.Reader.Tune.AutoTuneOpt AutoTuneOpt()
		{
			return _readerConfig.AutoTuneOpt();
		}

		#endregion
	}
}
