/*
 * Declares four Google.Protobuf enums for image saving: where images go, their format, when saving
 * happens and the binning level. Each starts with an unknown member at 0, which is what an unset
 * field reads as, so a disabled setting must be sent explicitly as 1.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Imgsaving {

  #region Enums
  public enum ImgSaving_E {
    [pbr::OriginalName("ImgSaving_Unknow")] ImgSavingUnknow = 0,
    [pbr::OriginalName("ImgSaving_Disable")] ImgSavingDisable = 1,
    [pbr::OriginalName("ImgSaving_RAM")] ImgSavingRam = 2,
    [pbr::OriginalName("ImgSaving_FTP")] ImgSavingFtp = 3,
  }

  /// <summary>
  /// This enum has no RAW member, and JPG is 2 here but 3 in ImgFormat_E.
  /// </summary>
  public enum ImageFormat_E {
    [pbr::OriginalName("ImageFormat_Unknow")] ImageFormatUnknow = 0,
    [pbr::OriginalName("ImageFormat_BMP")] ImageFormatBmp = 1,
    [pbr::OriginalName("ImageFormat_JPG")] ImageFormatJpg = 2,
  }

  public enum SavingMode_E {
    [pbr::OriginalName("SavingMode_Unknow")] SavingModeUnknow = 0,
    [pbr::OriginalName("SavingMode_Latest")] SavingModeLatest = 1,
    [pbr::OriginalName("SavingMode_AfterInputOn")] SavingModeAfterInputOn = 2,
    [pbr::OriginalName("SavingMode_BeforeInputOff")] SavingModeBeforeInputOff = 3,
  }

  /// <summary>
  /// Values are positions, not factors: Binning8X8 is 5, so the factor cannot be read from the
  /// number.
  /// </summary>
  public enum Binning_E {
    [pbr::OriginalName("Binning_Unknow")] BinningUnknow = 0,
    [pbr::OriginalName("Binning_1x1")] Binning1X1 = 1,
    [pbr::OriginalName("Binning_2x2")] Binning2X2 = 2,
    [pbr::OriginalName("Binning_3x3")] Binning3X3 = 3,
    [pbr::OriginalName("Binning_4x4")] Binning4X4 = 4,
    [pbr::OriginalName("Binning_8x8")] Binning8X8 = 5,
  }

  #endregion

}
