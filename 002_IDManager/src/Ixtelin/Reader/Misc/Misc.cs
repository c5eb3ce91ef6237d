/*
 * Declares three Google.Protobuf enums for comparison type, indicator lighting and rotation. Each
 * has an unknown member at 0 for unset fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Misc {

  #region Enums
  public enum CompareType_E {
    [pbr::OriginalName("CompareUnknown")] CompareUnknown = 0,
    [pbr::OriginalName("CompareNormal")] CompareNormal = 1,
    [pbr::OriginalName("CompareSequence")] CompareSequence = 2,
  }

  public enum IndicatorLighting_E {
    [pbr::OriginalName("IndLightUnknown")] IndLightUnknown = 0,
    [pbr::OriginalName("IndLightManual")] IndLightManual = 1,
    [pbr::OriginalName("IndLightAuto")] IndLightAuto = 2,
    [pbr::OriginalName("IndLightRun")] IndLightRun = 3,
  }

  /// <summary>
  /// Rotation180 is 2, not 180. The number is the member's position.
  /// </summary>
  public enum Rotation_E {
    [pbr::OriginalName("RotationUnknown")] RotationUnknown = 0,
    [pbr::OriginalName("RotationNormal")] RotationNormal = 1,
    [pbr::OriginalName("Rotation180")] Rotation180 = 2,
  }

  #endregion

}
