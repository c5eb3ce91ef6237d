/*
 * Adds to the reading control a static string map shared by every instance, a delegate type taking
 * a freeze flag, and a test-mode enumeration.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Timers;
using System.Net.NetworkInformation;

namespace IDManager.View.Reading.VS300
{
    public partial class UCReading : IUCReading
    {
        /// <summary>
        /// Static, so all UCReading instances read and write one map.
        /// </summary>
        public static Dictionary<string, string> _ChangedParam = new Dictionary<string, string>();
        public delegate void FreezeUI(bool bFreeze);

        /// <summary>
        /// Values count up by one from Monitor at 0, so TargetLib is 9.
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
