/*
 * Declares three Google.Protobuf enums for input settings: the event an input triggers, its
 * polarity and the test mode. OriginalName keeps each schema name for the library's reflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Input {

  #region Enums
  /// <summary>
  /// EvtDisable is 1, not 0. An unset field reads as EvtUnknown rather than EvtDisable.
  /// </summary>
  public enum Event_E {
    [pbr::OriginalName("EvtUnknown")] EvtUnknown = 0,
    [pbr::OriginalName("EvtDisable")] EvtDisable = 1,
    [pbr::OriginalName("EvtTiming")] EvtTiming = 2,
    [pbr::OriginalName("EvtPreset")] EvtPreset = 3,
    [pbr::OriginalName("EvtTest")] EvtTest = 4,
    [pbr::OriginalName("EvtCapture")] EvtCapture = 5,
    [pbr::OriginalName("EvtPLCRecover")] EvtPlcrecover = 6,
    [pbr::OriginalName("EvtTrgLock")] EvtTrgLock = 7,
    [pbr::OriginalName("EvtRCOn")] EvtRcon = 8,
    [pbr::OriginalName("EvtTune")] EvtTune = 9,
  }

  public enum Polarity_E {
    [pbr::OriginalName("PolarityUnknown")] PolarityUnknown = 0,
    [pbr::OriginalName("PolarityOn")] PolarityOn = 1,
    [pbr::OriginalName("PolarityOff")] PolarityOff = 2,
  }

  public enum TestMode_E {
    [pbr::OriginalName("TestModeUnknown")] TestModeUnknown = 0,
    [pbr::OriginalName("TestModeReadRate")] TestModeReadRate = 1,
    [pbr::OriginalName("TestModeTap")] TestModeTap = 2,
  }

  #endregion

}
