/*
 * Defines the verification threshold levels as a protobuf enum. Value 0 is the unset default, and
 * ThresholdDisable has its own value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Ixtelin.Reader.Verifier {

  #region Enums
  public enum Threshold_E {
    [pbr::OriginalName("ThresholdUnknown")] ThresholdUnknown = 0,
    [pbr::OriginalName("ThresholdDisable")] ThresholdDisable = 1,
    /// <summary>
    /// Grades D to A take the ascending numbers 2 to 5, so ThresholdA has the largest number.
    /// </summary>
    [pbr::OriginalName("Threshold_D")] ThresholdD = 2,
    [pbr::OriginalName("Threshold_C")] ThresholdC = 3,
    [pbr::OriginalName("Threshold_B")] ThresholdB = 4,
    [pbr::OriginalName("Threshold_A")] ThresholdA = 5,
  }

  #endregion

}
#endregion Designer generated code
