/*
 * Edits the type-specific decoding options of one barcode symbology, which are kept as a protobuf
 * Any in the DetailOpt of a CodeItemOpt. Init records the code type and the option object, unpacks
 * DetailOpt into the message class for that type, copies its fields into the controls and shows
 * the matching panel. UpdateData runs the other way: it unpacks the same message again, overwrites
 * the fields it handles from the controls, and packs the result back into DetailOpt of the same
 * object. Both methods branch on _CodeType over the same cases. Init must run before UpdateData,
 * because UpdateData reads the type and object that Init stores.
 */
using System.Windows.Forms;
using Google.Protobuf.WellKnownTypes;
using Ixtelin.Reader.Bank.Code;

namespace IDManager.View.Bank.Code
{
    public partial class UCCodeDetail : UserControl
    {
        /// <summary>
        /// Builds the controls and then hides every type-specific panel. What stays visible is the
        /// one panel Init shows for the chosen type, plus the shared redundancy and ratio panels
        /// unless Init hides them. The panels are docked to the top, so a hidden panel takes no
        /// space and the visible ones close up.
        /// </summary>
        public UCCodeDetail()
        {
            // Must run first, because the panels hidden below are only created here.
            InitializeComponent();
            _PanelGS1.Hide();
            _PanelPDF417.Hide();
            _PanelCode39.Hide();
            _PanelCodeBar.Hide();
            _PanelDotCode.Hide();
            _PanelGS128.Hide();
            _PanelITF.Hide();
            _PanelPostal.Hide();
            _PanelPharm.Hide();
            _PanelUpcEanJan.Hide();
        }

        /// <summary>
        /// Writes the control values back into _CodeItemOpt.DetailOpt for the current code type.
        /// Each case unpacks the stored message first, so fields this control does not edit keep
        /// their stored values. It then assigns a newly packed Any, so the CodeItemOpt passed to
        /// Init sees the change. A code type with no case leaves DetailOpt untouched.
        /// </summary>
        public void UpdateData()
        {
            // _CodeType and _CodeItemOpt come from Init; before Init runs, the object field is
            // still null.
            switch (_CodeType)
            {
                // This type has no panel of its own; only the shared redundancy and quiet-zone
                // ratio values apply.
                case CodeType_E.Code2Of5:
                    // Unpack requires DetailOpt to hold a DetailOpt2Of5; an Any holding a
                    // different message type makes it throw.
                    DetailOpt2Of5 opt2Of5 = _CodeItemOpt.DetailOpt.Unpack<DetailOpt2Of5>();
                    // The NumericTextBox value is a decimal and the cast truncates toward zero.
                    // With no decimal places configured, an entered 3 stays 3.
                    opt2Of5.Redundance = (int)_txtRedundance.Value;
                    opt2Of5.QZoneRatio = (int)_txtQZRatio.Value;
                    _CodeItemOpt.DetailOpt = Any.Pack(opt2Of5);
                    break;
                case CodeType_E.CodePdf417:
                    _PanelPDF417.Show();
                    DetailOptPDF417 optPdf417 = _CodeItemOpt.DetailOpt.Unpack<DetailOptPDF417>();
                    optPdf417.Redundance = (int)_txtRedundance.Value;
                    optPdf417.EnPDF417 = _chkPDF417.Checked;
                    optPdf417.EnMicroPDF417 = _chkMicroPDF.Checked;
                    _CodeItemOpt.DetailOpt = Any.Pack(optPdf417);
                    break;
                case CodeType_E.CodeGs1DatabarRss:
                    _PanelGS1.Show();
                    DetailOptGS1Rss optGs1 = _CodeItemOpt.DetailOpt.Unpack<DetailOptGS1Rss>();
                    optGs1.Redundance = (int)_txtRedundance.Value;
                    // The Omnidirectional box drives BTruncated and the Expanded Stacked box
                    // drives BComposite. LayerMin and LayerMax come from the two layer-count
                    // boxes, and LimitedRatio comes from the Limited ratio box.
                    optGs1.BTruncated = _chkGS1_Omni.Checked;
                    optGs1.BStacked = _chkGS1_Stacked.Checked;
                    optGs1.BLimited = _chkGS1_Limited.Checked;
                    optGs1.BExpanded = _chkGS1_Expanded.Checked;
                    optGs1.BComposite = _chkGS1_ExpStacked.Checked;
                    optGs1.LayerMin = (int)_nTxtGS1_Min.Value;
                    optGs1.LayerMax = (int)_nTxtGS1_Max.Value;
                    optGs1.LimitedRatio = (int)_nTxtGS1_Ratio.Value;
                    _CodeItemOpt.DetailOpt = Any.Pack(optGs1);
                    break;
                case CodeType_E.Code39:
                    _PanelCode39.Show();
                    DetailOptCode39 opt39 = _CodeItemOpt.DetailOpt.Unpack<DetailOptCode39>();
                    opt39.Redundance = (int)_txtRedundance.Value;
                    opt39.QZoneRatio = (int)_txtQZRatio.Value;
                    opt39.BTransmitStartStopChar = _chk39_TranStartStop.Checked;
                    opt39.BEnValidation = _chk39_EnValidation.Checked;
                    opt39.BAsciiConvert = _chk39_Ascii.Checked;
                    opt39.BTransmitValidChar = _chk39_TransValidation.Checked;
                    opt39.BTrioptic = _chk39_ReadTrioptic.Checked;
                    _CodeItemOpt.DetailOpt = Any.Pack(opt39);
                    break;
                case CodeType_E.CodeItf:
                    _PanelITF.Show();
                    DetailOptITF optItf = _CodeItemOpt.DetailOpt.Unpack<DetailOptITF>();
                    optItf.Redundance = (int)_txtRedundance.Value;
                    optItf.QZoneRatio = (int)_txtQZRatio.Value;
                    optItf.BEnValidation = _chkITF_EnValidation.Checked;
                    optItf.BTransmitValidChar = _chkITF_TransValidation.Checked;
                    _CodeItemOpt.DetailOpt = Any.Pack(optItf);
                    break;
                case CodeType_E.CodeGs1128:
                    _PanelGS128.Show();
                    DetailOptGS1128 opt128 = _CodeItemOpt.DetailOpt.Unpack<DetailOptGS1128>();
                    opt128.Redundance = (int)_txtRedundance.Value;
                    opt128.QZoneRatio = (int)_txtQZRatio.Value;
                    opt128.BEnableRead = _chkGS1128_ReadUCC.Checked;
                    _CodeItemOpt.DetailOpt = Any.Pack(opt128);
                    break;
                case CodeType_E.CodeCodebar:
                    _PanelCodeBar.Show();
                    DetailOptCodebar optCodebar = _CodeItemOpt.DetailOpt.Unpack<DetailOptCodebar>();
                    optCodebar.Redundance = (int)_txtRedundance.Value;
                    optCodebar.QZoneRatio = (int)_txtQZRatio.Value;
                    // Combo index maps to enum value by adding one, so the second item, at index
                    // 1, is stored as 2. With nothing selected, SelectedIndex is -1 and the stored
                    // value becomes 0, which Init skips when reloading.
                    optCodebar.StartStopCharE = (DetailOptCodebar.Types.StartStopChar_E)(_cbxCodabar_StartStop.SelectedIndex + 1);
                    optCodebar.BEnValidation = _chkCodabar_EnVaildation.Checked;
                    optCodebar.BTransmitValidChar = _chkCodabar_TransValidation.Checked;
                    // Same +1 mapping over the seven check-method items, so the last item, at
                    // index 6, is stored as 7.
                    optCodebar.CheckModeE = (DetailOptCodebar.Types.CheckMode_E)(_cbxCodabar_Validation.SelectedIndex + 1);
                    _CodeItemOpt.DetailOpt = Any.Pack(optCodebar);
                    break;
                case CodeType_E.CodePharmacode:
                    _PanelPharm.Show();
                    DetailOptPharma optPharma = _CodeItemOpt.DetailOpt.Unpack<DetailOptPharma>();
                    optPharma.Redundance = (int)_txtRedundance.Value;
                    optPharma.QZoneRatio = (int)_txtQZRatio.Value;
                    optPharma.DirectionE = (DetailOptPharma.Types.Direction_E)(_cbxParama_Direction.SelectedIndex + 1);
                    // Only the second item, at index 1, gives true; index 0 or no selection gives
                    // false.
                    optPharma.BBinary = _cbxParamaBinary.SelectedIndex == 1;
                    _CodeItemOpt.DetailOpt = Any.Pack(optPharma);
                    break;
                case CodeType_E.CodeUpcEanJan:
                    _PanelUpcEanJan.Show();
                    DetailOptUpcEanJan optUpc = _CodeItemOpt.DetailOpt.Unpack<DetailOptUpcEanJan>();
                    optUpc.Redundance = (int)_txtRedundance.Value;
                    optUpc.QZoneRatio = (int)_txtQZRatio.Value;
                    // Item "12" at index 0 is stored as 1 and item "13" at index 1 as 2.
                    optUpc.OutputBitsE = (DetailOptUpcEanJan.Types.OutputBits_E)(_cbxUpc_AOutputBits.SelectedIndex + 1);
                    optUpc.BAdd0ToUpcE = _chkUpc_Add0.Checked;
                    optUpc.BGTIN14 = _chkUpc_GTIN.Checked;
                    optUpc.BIgnoreNonComplement = _chkUpc_Ignore.Checked;
                    optUpc.B2Bits = _chkUpc_Read2.Checked;
                    optUpc.B5Bits = _chkUpc_Read5.Checked;
                    _CodeItemOpt.DetailOpt = Any.Pack(optUpc);
                    break;
                // Like the 2 of 5 variants, Code 93 has no panel of its own; only the shared
                // redundancy and ratio values are written.
                case CodeType_E.CodeCode93:
                    DetailOptCode93 opt93 = _CodeItemOpt.DetailOpt.Unpack<DetailOptCode93>();
                    opt93.Redundance = (int)_txtRedundance.Value;
                    opt93.QZoneRatio = (int)_txtQZRatio.Value;
                    _CodeItemOpt.DetailOpt = Any.Pack(opt93);
                    break;
                case CodeType_E.CodeCoop2Of5:
                    DetailOptCoop25 optCoop = _CodeItemOpt.DetailOpt.Unpack<DetailOptCoop25>();
                    optCoop.Redundance = (int)_txtRedundance.Value;
                    optCoop.QZoneRatio = (int)_txtQZRatio.Value;
                    _CodeItemOpt.DetailOpt = Any.Pack(optCoop);
                    break;
                // Only the two postal flags are written here; any Redundance or QZoneRatio in the
                // stored message keeps its value.
                case CodeType_E.CodePostal:
                    _PanelPostal.Show();
                    DetailOptPostal optPostal = _CodeItemOpt.DetailOpt.Unpack<DetailOptPostal>();
                    optPostal.BEnJapanPostal = _chkPostal_JapanPostal.Checked;
                    optPostal.BEnIntelligentMail = _chkPostal_IMB.Checked;
                    _CodeItemOpt.DetailOpt = Any.Pack(optPostal);
                    break;
                // Only the four row and column bounds are written for this type.
                case CodeType_E.CodeDotCode:
                    _PanelDotCode.Show();
                    DetailOptDotCOde optDot = _CodeItemOpt.DetailOpt.Unpack<DetailOptDotCOde>();
                    optDot.RowMin = (int)_txtDot_RowMin.Value;
                    optDot.RowMax = (int)_txtDot_RowMax.Value;
                    optDot.ColMin = (int)_txtDot_ColMin.Value;
                    optDot.ColMax = (int)_txtDot_ColMax.Value;
                    _CodeItemOpt.DetailOpt = Any.Pack(optDot);
                    break;
            }
        }

        /// <summary>
        /// Binds the control to one code type and its option object, then fills the controls from
        /// the unpacked DetailOpt. The object is kept by reference, and UpdateData later writes
        /// into it. Init only shows panels and never re-shows the shared ones. A second call on the
        /// same instance therefore keeps whatever earlier calls showed or hid.
        /// </summary>
        public void Init(CodeType_E codeType, CodeItemOpt codeItem)
        {
            _CodeType = codeType;
            _CodeItemOpt = codeItem;
            // PDF417 hides the redundancy panel and GS1 DataBar hides the quiet-zone ratio panel.
            // Every other type keeps both shared panels visible.
            if (_CodeType == CodeType_E.CodePdf417)
            {
                _PanelRedundance.Hide();
            }
            if (_CodeType == CodeType_E.CodeGs1DatabarRss)
            {
                _PanelRatio.Hide();
            }
            switch (_CodeType)
            {
                case CodeType_E.Code2Of5:
                    // Each field is read through Value with no presence check, so the stored
                    // message is expected to carry it.
                    DetailOpt2Of5 opt2Of5 = codeItem.DetailOpt.Unpack<DetailOpt2Of5>();
                    _txtRedundance.Value = opt2Of5.Redundance.Value;
                    _txtQZRatio.Value = opt2Of5.QZoneRatio.Value;
                    break;
                case CodeType_E.CodePdf417:
                    _PanelPDF417.Show();
                    DetailOptPDF417 optPdf417 = codeItem.DetailOpt.Unpack<DetailOptPDF417>();
                    _txtRedundance.Value = optPdf417.Redundance.Value;
                    _chkPDF417.Checked = optPdf417.EnPDF417.Value;
                    _chkMicroPDF.Checked = optPdf417.EnMicroPDF417.Value;
                    break;
                case CodeType_E.CodeGs1DatabarRss:
                    _PanelGS1.Show();
                    DetailOptGS1Rss optGs1 = codeItem.DetailOpt.Unpack<DetailOptGS1Rss>();
                    _txtRedundance.Value = optGs1.Redundance.Value;
                    _chkGS1_Omni.Checked = optGs1.BTruncated.Value;
                    _chkGS1_Stacked.Checked = optGs1.BStacked.Value;
                    _chkGS1_Limited.Checked = optGs1.BLimited.Value;
                    _chkGS1_Expanded.Checked = optGs1.BExpanded.Value;
                    _chkGS1_ExpStacked.Checked = optGs1.BComposite.Value;
                    _nTxtGS1_Min.Value = optGs1.LayerMin.Value;
                    _nTxtGS1_Max.Value = optGs1.LayerMax.Value;
                    _nTxtGS1_Ratio.Value = optGs1.LimitedRatio.Value;
                    break;
                case CodeType_E.Code39:
                    _PanelCode39.Show();
                    DetailOptCode39 opt39 = codeItem.DetailOpt.Unpack<DetailOptCode39>();
                    _txtRedundance.Value = opt39.Redundance.Value;
                    _txtQZRatio.Value = opt39.QZoneRatio.Value;
                    _chk39_TranStartStop.Checked = opt39.BTransmitStartStopChar.Value;
                    _chk39_EnValidation.Checked = opt39.BEnValidation.Value;
                    _chk39_Ascii.Checked = opt39.BAsciiConvert.Value;
                    _chk39_TransValidation.Checked = opt39.BTransmitValidChar.Value;
                    _chk39_ReadTrioptic.Checked = opt39.BTrioptic.Value;
                    break;
                case CodeType_E.CodeItf:
                    _PanelITF.Show();
                    DetailOptITF optItf = codeItem.DetailOpt.Unpack<DetailOptITF>();
                    _txtRedundance.Value = optItf.Redundance.Value;
                    _txtQZRatio.Value = optItf.QZoneRatio.Value;
                    _chkITF_EnValidation.Checked = optItf.BEnValidation.Value;
                    _chkITF_TransValidation.Checked = optItf.BTransmitValidChar.Value;
                    break;
                case CodeType_E.CodeGs1128:
                    _PanelGS128.Show();
                    DetailOptGS1128 opt128 = codeItem.DetailOpt.Unpack<DetailOptGS1128>();
                    _txtRedundance.Value = opt128.Redundance.Value;
                    _txtQZRatio.Value = opt128.QZoneRatio.Value;
                    _chkGS1128_ReadUCC.Checked = opt128.BEnableRead.Value;
                    break;
                case CodeType_E.CodeCodebar:
                    _PanelCodeBar.Show();
                    DetailOptCodebar optCodebar = codeItem.DetailOpt.Unpack<DetailOptCodebar>();
                    _txtRedundance.Value = optCodebar.Redundance.Value;
                    _txtQZRatio.Value = optCodebar.QZoneRatio.Value;
                    // A stored value of 0 leaves the combo selection as it is. Any other value
                    // undoes the +1 mapping of UpdateData, so value 3 selects index 2, the third
                    // item.
                    if (optCodebar.StartStopCharE != 0) _cbxCodabar_StartStop.SelectedIndex = (int)optCodebar.StartStopCharE - 1;
                    _chkCodabar_EnVaildation.Checked = optCodebar.BEnValidation.Value;
                    _chkCodabar_TransValidation.Checked = optCodebar.BTransmitValidChar.Value;
                    if (optCodebar.CheckModeE != 0) _cbxCodabar_Validation.SelectedIndex = (int)optCodebar.CheckModeE - 1;
                    break;
                case CodeType_E.CodePharmacode:
                    _PanelPharm.Show();
                    DetailOptPharma optPharma = codeItem.DetailOpt.Unpack<DetailOptPharma>();
                    _txtRedundance.Value = optPharma.Redundance.Value;
                    _txtQZRatio.Value = optPharma.QZoneRatio.Value;
                    // Same rule for direction: value 1 selects the first item, and 0 keeps the
                    // current selection.
                    if (optPharma.DirectionE != 0) _cbxParama_Direction.SelectedIndex = (int)optPharma.DirectionE - 1;
                    // True selects index 1 and false selects index 0, matching the index test
                    // UpdateData applies.
                    _cbxParamaBinary.SelectedIndex = optPharma.BBinary.Value ? 1 : 0;
                    break;
                case CodeType_E.CodeUpcEanJan:
                    _PanelUpcEanJan.Show();
                    DetailOptUpcEanJan optUpc = codeItem.DetailOpt.Unpack<DetailOptUpcEanJan>();
                    // Fields are copied only when Redundance has a value; if it is unset, every
                    // UPC control keeps what it showed. Inside the block, the other fields are
                    // read on the assumption that they are set together with Redundance.
                    if (optUpc.Redundance.HasValue)
                    {
                        _txtRedundance.Value = optUpc.Redundance.Value;
                        _txtQZRatio.Value = optUpc.QZoneRatio.Value;
                        if (optUpc.OutputBitsE != 0) _cbxUpc_AOutputBits.SelectedIndex = (int)optUpc.OutputBitsE - 1;
                        _chkUpc_Add0.Checked = optUpc.BAdd0ToUpcE.Value;
                        _chkUpc_GTIN.Checked = optUpc.BGTIN14.Value;
                        _chkUpc_Ignore.Checked = optUpc.BIgnoreNonComplement.Value;
                        _chkUpc_Read2.Checked = optUpc.B2Bits.Value;
                        _chkUpc_Read5.Checked = optUpc.B5Bits.Value;
                    }
                    break;
                case CodeType_E.CodeCode93:
                    DetailOptCode93 opt93 = codeItem.DetailOpt.Unpack<DetailOptCode93>();
                    _txtRedundance.Value = opt93.Redundance.Value;
                    _txtQZRatio.Value = opt93.QZoneRatio.Value;
                    break;
                case CodeType_E.CodeCoop2Of5:
                    DetailOptCoop25 optCoop = codeItem.DetailOpt.Unpack<DetailOptCoop25>();
                    _txtRedundance.Value = optCoop.Redundance.Value;
                    _txtQZRatio.Value = optCoop.QZoneRatio.Value;
                    break;
                // Only the two postal check boxes are filled; the redundancy and ratio boxes keep
                // their current values for this type.
                case CodeType_E.CodePostal:
                    _PanelPostal.Show();
                    DetailOptPostal optPostal = codeItem.DetailOpt.Unpack<DetailOptPostal>();
                    _chkPostal_JapanPostal.Checked = optPostal.BEnJapanPostal.Value;
                    _chkPostal_IMB.Checked = optPostal.BEnIntelligentMail.Value;
                    break;
                // Fills the four row and column bounds; the redundancy and ratio boxes are not
                // changed for this type.
                case CodeType_E.CodeDotCode:
                    _PanelDotCode.Show();
                    DetailOptDotCOde optDot = codeItem.DetailOpt.Unpack<DetailOptDotCOde>();
                    _txtDot_RowMin.Value = optDot.RowMin.Value;
                    _txtDot_RowMax.Value = optDot.RowMax.Value;
                    _txtDot_ColMin.Value = optDot.ColMin.Value;
                    _txtDot_ColMax.Value = optDot.ColMax.Value;
                    break;
            }
        }
    }
}
