/*
 * Defines the code types as a Google.Protobuf enum. Each member's OriginalName attribute keeps the
 * schema name, which the library's reflection and JSON formatting use in place of the C# member
 * name.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Bank.Code {

  #region Enums
  public enum CodeType_E {
    /// <summary>
    /// An unset field of this type reads as this zero member. Values travel as these numbers, so
    /// changing one breaks agreement with peers that use the same schema.
    /// </summary>
    [pbr::OriginalName("CodeUnknown")] CodeUnknown = 0,
    [pbr::OriginalName("CodeQR")] CodeQr = 1,
    [pbr::OriginalName("CodeDM")] CodeDm = 2,
    [pbr::OriginalName("CodePdf417")] CodePdf417 = 3,
    [pbr::OriginalName("CodeGS1DatabarRss")] CodeGs1DatabarRss = 4,
    [pbr::OriginalName("Code39")] Code39 = 5,
    [pbr::OriginalName("CodeITF")] CodeItf = 6,
    [pbr::OriginalName("Code2Of5")] Code2Of5 = 7,
    [pbr::OriginalName("CodeCodebar")] CodeCodebar = 8,
    [pbr::OriginalName("CodeUpcEanJan")] CodeUpcEanJan = 9,
    [pbr::OriginalName("CodeGS1128")] CodeGs1128 = 10,
    [pbr::OriginalName("CodeCoop2Of5")] CodeCoop2Of5 = 11,
    [pbr::OriginalName("CodeCode93")] CodeCode93 = 12,
    [pbr::OriginalName("CodeCCABGS1")] CodeCcabgs1 = 13,
    [pbr::OriginalName("CodeCCABEanUpc")] CodeCcabeanUpc = 14,
    [pbr::OriginalName("CodeCCABCGS1")] CodeCcabcgs1 = 15,
    [pbr::OriginalName("CodePharmacode")] CodePharmacode = 16,
    [pbr::OriginalName("CodePostal")] CodePostal = 17,
    [pbr::OriginalName("CodeDotCode")] CodeDotCode = 18,
  }

  #endregion

}
