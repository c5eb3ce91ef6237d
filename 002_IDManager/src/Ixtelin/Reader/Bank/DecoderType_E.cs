/*
 * Declares a Protobuf enum of four decoder levels numbered 0 to 3. An unset field reads as
 * DecoderTypeUnknown.
 */
using pbr = global::Google.Protobuf.Reflection;
namespace Ixtelin.Reader.Bank {

  #region Enums
  public enum DecoderType_E {
    [pbr::OriginalName("DecoderTypeUnknown")] DecoderTypeUnknown = 0,
    [pbr::OriginalName("DecoderTypeLightWeight")] DecoderTypeLightWeight = 1,
    [pbr::OriginalName("DecoderTypeMediumWeight")] DecoderTypeMediumWeight = 2,
    [pbr::OriginalName("DecoderTypeHighWeight")] DecoderTypeHighWeight = 3,
  }

  #endregion

}
