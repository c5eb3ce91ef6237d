/*
 * Wraps one Reader supplied at construction and forwards option queries (Ethernet, grouping,
 * global, client/server, bank, code, reading and auto-tune) to it unchanged. DeviceSN reads the
 * serial number with a null guard. SetAutoLoadAfterSendConfig uses that serial to find the reader
 * registered with CoreUIManager and sets its auto-load flag. The forwarding methods dereference
 * the wrapped reader directly, so they require it to be non-null.
 */
using Ixtelin.Reader;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.Tune;

namespace IDManager.DAL
{
    public class BaseReaderHelper
    {
        private Reader _readerConfig;

        public BaseReaderHelper(Reader reader)
        {
            _readerConfig = reader;
        }


        /// <summary>
        /// Sets the flag on whatever reader CoreUIManager holds under this serial number, not
        /// directly on the wrapped instance; when the lookup returns null nothing is changed.
        /// </summary>
        public void SetAutoLoadAfterSendConfig()
        {
            var reader = CoreUIManager.Instance.ReaderOfSerialNum(this.DeviceSN);
            if (reader != null)
            {
                reader.IsAutoLoadAfterSendConfig = true;
            }
        }


        public Reader Reader
        {
            get
            {
                return _readerConfig;
            }
        }

        public string DeviceSN
        {
            get
            {
                return this.Reader == null ? null : this.Reader.DeviceSN;
            }
        }

        public EthernetOpt EthernetOpt()
        {
            return _readerConfig.EthernetOpt();
        }

        public GroupingOpt GroupingOpt()
        {
            // Grouping options live inside the global Ethernet options; the null-conditional
            // yields null instead of throwing when those are absent.
            return _readerConfig.GlobalEthernetOpt()?.GroupingOpt;
        }

        public GlobalOpt GlobalOpt()
        {
            return _readerConfig.GlobalOpt();
        }

        public EthernetClientOpt EthClientOpt()
        {
            return _readerConfig.EthClientOpt();
        }

        public EthernetServerOpt EthServerOpt()
        {
            return _readerConfig.EthServerOpt();
        }

        public SetBankOpt BankOpt()
        {
            return _readerConfig.BankOpt();
        }

        public BankChannelOpt BankChannelOpt(int bankId)
        {
            return _readerConfig.BankChannelOpt(bankId);
        }

        public CodeItemOpt CodeItemEnabled(int bankId)
        {
            return _readerConfig.CodeItemEnabled(bankId);
        }
        public string CodeNamesEnabled(int bankId)
        {
            return _readerConfig.CodeNamesEnabled(bankId);
        }

        public ReadingOpt ReadingOpt()
        {
            return _readerConfig.ReadingOpt();
        }
        public AutoTuneOpt AutoTuneOpt()
        {
            return _readerConfig.AutoTuneOpt();
        }
    }
}
