using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Timers;
using System.Net.NetworkInformation;
using iVisionUI.UI;
using Microsoft.Office.Interop.Excel;

namespace IDManager.View.Reading.VS300
{
    public partial class UCReading : IUCReading
    {
        /// <summary>
        /// Static, so one dictionary is shared by every UCReading instance, and Dictionary is not
        /// thread-safe for writes from several threads.
        /// </summary>
        public static Dictionary<string, string> _ChangedParam = new Dictionary<string, string>();
        public static bool _isShowPic = false;
        /// <summary>
        /// -1 means no test mode is selected yet; valid modes start at 0.
        /// </summary>
        public static int mode = -1;
        public delegate void FreezeUI(bool bFreeze);

        /// <summary>
        /// Members count up from Monitor = 0, so inserting one shifts every later value.
        /// </summary>
        private enum TestType_E
        {
            Monitor = 0,
            Focus,
            AutoTune,
            ReadRate,
            Tact,
            DOF,
            BindLib,
            Detail,
            TuneOpt,
            TargetLib,
        }
    }
}
