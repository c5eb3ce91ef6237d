/*
 * Defines a reader's serial-line settings as protobuf enums: baud rate, handshake method, data
 * bits, parity and stop bits. Each setting goes on the wire as the member's number, not as its
 * physical value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Ixtelin.Reader.Serial {

  #region Enums
  /// <summary>
  /// 通信ボーレート
  /// </summary>
  public enum Baudrate_E {
    /// <summary>
    /// Each number is an index, not the rate. For example, Baud115200 travels as 5, so code that
    /// opens a port must map it to 115200 itself. Value 0 means the field was never set.
    /// </summary>
    [pbr::OriginalName("BaudUnknown")] BaudUnknown = 0,
    [pbr::OriginalName("Baud9600")] Baud9600 = 1,
    [pbr::OriginalName("Baud19200")] Baud19200 = 2,
    [pbr::OriginalName("Baud38400")] Baud38400 = 3,
    [pbr::OriginalName("Baud57600")] Baud57600 = 4,
    [pbr::OriginalName("Baud115200")] Baud115200 = 5,
  }

  /// <summary>
  /// 平衡制御方式
  /// </summary>
  public enum CommMethod_E {
    [pbr::OriginalName("CommMethodUnknown")] CommMethodUnknown = 0,
    [pbr::OriginalName("CommMethodNone")] CommMethodNone = 1,
    [pbr::OriginalName("CommMethodPassRTry")] CommMethodPassRtry = 2,
    [pbr::OriginalName("CommMethodAckNak")] CommMethodAckNak = 3,
  }

  /// <summary>
  /// データビット長
  /// </summary>
  public enum DataBits_E {
    [pbr::OriginalName("DataBitsUnknown")] DataBitsUnknown = 0,
    /// <summary>
    /// DataBits7 is 1 and DataBits8 is 2, so the number cannot be used as the bit count.
    /// </summary>
    [pbr::OriginalName("DataBits7")] DataBits7 = 1,
    [pbr::OriginalName("DataBits8")] DataBits8 = 2,
  }

  /// <summary>
  /// パリティビット
  /// </summary>
  public enum Parity_E {
    [pbr::OriginalName("ParityUnknown")] ParityUnknown = 0,
    [pbr::OriginalName("ParityNone")] ParityNone = 1,
    /// <summary>
    /// Ven is the member for the schema name ParityEven, so code that selects even parity uses Ven.
    /// </summary>
    [pbr::OriginalName("ParityEven")] Ven = 2,
    [pbr::OriginalName("ParityOdd")] ParityOdd = 3,
  }

  /// <summary>
  /// ストップビット
  /// </summary>
  public enum StopBits_E {
    [pbr::OriginalName("StopBitsUnknown")] StopBitsUnknown = 0,
    [pbr::OriginalName("StopBits1")] StopBits1 = 1,
    [pbr::OriginalName("StopBits2")] StopBits2 = 2,
  }

  #endregion

}
#endregion Designer generated code
