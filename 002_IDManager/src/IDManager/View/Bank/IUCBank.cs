/*
 * Abstract base for bank controls that exposes a public callback taking a single freeze flag.
 */
using IDManager.DAL;

namespace IDManager.View.Bank
{
    public abstract class IUCBank : IBaseCtrl
    {
        public delegate void UploadBank(bool bFreeze);
        public UploadBank UploadBankHandler;

        protected IUCBank() : base()
        {

        }
    }
}
