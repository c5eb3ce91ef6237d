/*
 * Declares four Google.Protobuf enums that describe files. They cover the file's kind, the
 * firmware update target, whether an image came from a good or a failed read, and the image file
 * format. Each enum starts with an unknown member at 0, which is what an unset field reads as.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.File {

  #region Enums
  /// <summary>
  /// 文件类型
  /// </summary>
  public enum FileType_E {
    [pbr::OriginalName("FTypUnknown")] FtypUnknown = 0,
    [pbr::OriginalName("FTypImage")] FtypImage = 1,
    /// <summary>
    /// 在线升级
    /// </summary>
    [pbr::OriginalName("FTypUpdate")] FtypUpdate = 2,
    /// <summary>
    /// 配置参数
    /// </summary>
    [pbr::OriginalName("FTypConfig")] FtypConfig = 3,
    [pbr::OriginalName("FTypScript")] FtypScript = 4,
  }

  /// <summary>
  /// Used only when a file is of the update kind, as the names pair with FtypUpdate.
  /// </summary>
  public enum FwUpdateType_E {
    [pbr::OriginalName("UTypUnknown")] UtypUnknown = 0,
    /// <summary>
    /// APP
    /// </summary>
    [pbr::OriginalName("UTypApp")] UtypApp = 1,
    /// <summary>
    /// 文件系统
    /// </summary>
    [pbr::OriginalName("UTypFileSystem")] UtypFileSystem = 2,
  }

  /// <summary>
  /// 图像类型
  /// </summary>
  public enum ImgType_E {
    [pbr::OriginalName("ImgTypUnknown")] ImgTypUnknown = 0,
    /// <summary>
    /// 读码失败
    /// </summary>
    [pbr::OriginalName("ImgTypNoRead")] ImgTypNoRead = 1,
    /// <summary>
    /// 读码成功
    /// </summary>
    [pbr::OriginalName("ImgTypGoodRead")] ImgTypGoodRead = 2,
  }

  /// <summary>
  /// 图像文件格式
  /// </summary>
  public enum ImgFormat_E {
    /// <summary>
    /// These numbers differ from ImageFormat_E in the image-saving enums, where JPG is 2 rather
    /// than 3. Values must not be cast between the two enums.
    /// </summary>
    [pbr::OriginalName("ImgFmtUnknown")] ImgFmtUnknown = 0,
    [pbr::OriginalName("ImgFmtBMP")] ImgFmtBmp = 1,
    [pbr::OriginalName("ImgFmtRAW")] ImgFmtRaw = 2,
    [pbr::OriginalName("ImgFmtJPG")] ImgFmtJpg = 3,
  }

  #endregion

}
