/*
 * Abstract base for reading views that records which test is running and exposes callbacks for
 * freezing the UI, uploading and preview. Derived views set entries in dicIsTesting, and
 * IsIdleOrMonitor and IsOperationEnable read them to decide whether a control may act.
 */
using IDManager.DAL;
using System.Collections.Generic;

namespace IDManager.View.Reading
{
    public abstract class IUCReading : IBaseCtrl
    {
        public FreezeUI FreezeUIHandler;
        public UploadUI UploadUIHandler;
        public UpdatePreviewUI UpdatePreviewHandler;

        #region Property
        protected enum TestType_E
        {
            Focus,
            Monitor,
            AutoTune,
            ReadRate,
            Tact,
            DOF
        };

        protected List<string> TestType = new List<string>();
        /// <summary>
        /// Every TestType_E member starts with a false entry, so the key lookups below find each
        /// test.
        /// </summary>
        protected Dictionary<TestType_E, bool> dicIsTesting = new Dictionary<TestType_E, bool>()
        {
            { TestType_E.Focus, false },
            { TestType_E.Monitor, false },
            { TestType_E.AutoTune, false},
            { TestType_E.ReadRate, false},
            { TestType_E.Tact, false},
            { TestType_E.DOF, false},
        };

        /// <summary>
        /// Monitor is skipped, so a running Monitor still counts as idle.
        /// </summary>
        public bool IsIdleOrMonitor()
        {
            foreach (var item in dicIsTesting)
            {
                if (dicIsTesting[item.Key] && item.Key != TestType_E.Monitor)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// With Focus flagged true, Focus stays enabled while Tact is disabled.
        /// </summary>
        protected bool IsOperationEnable(TestType_E testType_E)
        {
            return IsIdleOrMonitor() || dicIsTesting[testType_E];
        }

        protected int D2RTest_Round = 1;
        #endregion

        #region Delegate
        /// <summary>
        /// Each handler field above holds one of these delegate types, each taking a single bool.
        /// </summary>
        public delegate void FreezeUI(bool bFreeze);
        public delegate void UploadUI(bool bFreeze);
        public delegate void UpdatePreviewUI(bool enable);
        #endregion
    }
}
