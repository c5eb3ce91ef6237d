/*
 * Defines the reader event codes as a protobuf enum. A message carries an event as a small
 * integer, and each OriginalName attribute keeps the name that value has in the schema, which is
 * used for reflection and JSON text.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Ixtelin.Reader.Output {

  #region Enums
  public enum Event_E {
    /// <summary>
    /// Value 0 is the proto3 default, so an event field that was never set reads as EvtOk. The busy
    /// variants occupy values 10 to 14.
    /// </summary>
    [pbr::OriginalName("EvtOK")] EvtOk = 0,
    [pbr::OriginalName("EvtNG")] EvtNg = 1,
    [pbr::OriginalName("EvtErrRead")] EvtErrRead = 2,
    [pbr::OriginalName("EvtStableRead")] EvtStableRead = 3,
    [pbr::OriginalName("EvtPresetOk")] EvtPresetOk = 4,
    [pbr::OriginalName("EvtTrigger")] EvtTrigger = 5,
    [pbr::OriginalName("EvtUnStableRead")] EvtUnStableRead = 6,
    [pbr::OriginalName("EvtTuningOK")] EvtTuningOk = 7,
    [pbr::OriginalName("EvtScriptCtrl")] EvtScriptCtrl = 8,
    [pbr::OriginalName("EvtComparationNG")] EvtComparationNg = 9,
    [pbr::OriginalName("EvtBusyTrigger")] EvtBusyTrigger = 10,
    [pbr::OriginalName("EvtBusyLock")] EvtBusyLock = 11,
    [pbr::OriginalName("EvtBusyMode")] EvtBusyMode = 12,
    [pbr::OriginalName("EvtBusyError")] EvtBusyError = 13,
    [pbr::OriginalName("EvtBusyConfig")] EvtBusyConfig = 14,
  }

  #endregion

}
#endregion Designer generated code
