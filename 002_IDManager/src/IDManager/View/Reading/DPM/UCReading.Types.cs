/*
 * Declares shared state and types for the reading test control: a static string map and a static
 * flag used by all instances, a private enumeration of test kinds, and a delegate type that takes
 * one bool.
 */
#region Using directives

using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Media;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Security;
using iVision;
using System.Collections.ObjectModel;
using IDManager;
using HidLibrary;
using IDManager.View;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using IDManager.View.Reading.DPM;
using Ixtelin.Reader;
using Ixtelin.Reader.Test;

using System.Globalization;

using System.Data.SqlClient;
#endregion
namespace IDManager.View.Reading.DPM
{
    /// <summary>
    /// 阅读测试界面
    /// </summary>
    public partial class UCReading : IUCReading
    {

        /// <summary>
        /// Static, so one map is shared by every UCReading instance and lasts as long as the
        /// application domain.
        /// </summary>
        public static Dictionary<string, string> _ChangedParam = new Dictionary<string, string>();
   
        public static bool _isShowPic = false;

        /// <summary>
        /// Members get the values 0 to 9 in the order they are declared, so inserting or reordering
        /// members changes the number that any cast sees.
        /// </summary>
        private enum TestType_E
        {
            Monitor,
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
        public delegate void FreezeUI(bool bFreeze);
    }
}
