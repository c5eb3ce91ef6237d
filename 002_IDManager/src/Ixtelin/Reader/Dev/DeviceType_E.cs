/*
 * Defines device types as a Google.Protobuf enum. OriginalName keeps each schema name, and an
 * unset field reads as DtypeUnknown (0). The numbers are what travel between peers.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Dev {

  #region Enums
  /// <summary>
  ///设备类型
  /// </summary>
  public enum DeviceType_E {
    /// <summary>
    /// 不明机型
    /// </summary>
    [pbr::OriginalName("DTypeUnknown")] DtypeUnknown = 0,
    [pbr::OriginalName("DTypeVS200")] DtypeVs200 = 1,
    [pbr::OriginalName("DTypeVS600")] DtypeVs600 = 2,
    [pbr::OriginalName("DTypeVS210")] DtypeVs210 = 3,
    [pbr::OriginalName("DTypeVS110")] DtypeVs110 = 4,
    [pbr::OriginalName("DTypeVS111")] DtypeVs111 = 5,
    [pbr::OriginalName("DTypeVS120")] DtypeVs120 = 6,
    [pbr::OriginalName("DTypeVS601")] DtypeVs601 = 7,
    [pbr::OriginalName("DTypeVS602")] DtypeVs602 = 8,
    [pbr::OriginalName("DTypeVS620")] DtypeVs620 = 9,
    [pbr::OriginalName("DTypeVS630")] DtypeVs630 = 10,
    [pbr::OriginalName("DTypeVS640")] DtypeVs640 = 11,
    [pbr::OriginalName("DTypeVS800")] DtypeVs800 = 12,
    /// <summary>
    /// Numbers follow declaration order, not model numbering: DtypeVs800 is 12 and DtypeVs610 is
    /// 13. A numeric comparison therefore says nothing about the model.
    /// </summary>
    [pbr::OriginalName("DTypeVS610")] DtypeVs610 = 13,
    [pbr::OriginalName("DTypeVS600HC")] DtypeVs600Hc = 14,
    [pbr::OriginalName("DTypeVS631")] DtypeVs631 = 15,
    [pbr::OriginalName("DTypeVS633")] DtypeVs633 = 16,
  }

  #endregion

}
