/*
 * Converts between hex-digit text and printable-character text, and keeps a pair of Windows Forms
 * text boxes in step while the user edits either one. HexToAsciiControl redraws the character box
 * from the hex box. The three AsciiToHex…Control methods rebuild the hex box after an edit in the
 * character box: they re-encode the positions before the edit, add pairs for inserted characters,
 * drop pairs for deleted ones, and copy the unchanged tail after the selection. A byte outside
 * 32–126 shows as a middle dot, and a middle dot left in place keeps its old hex pair. The
 * instance flag _updating is set while a box's Text is written, and the static helpers convert and
 * validate hex strings and byte arrays.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace IDManager.CommonUtility
{
    public class BinaryConverter
    {
        /// <summary>
        /// Placeholder shown for a byte that is not printable or whose hex pair does not parse. The
        /// AsciiToHex methods compare against its char, or its first encoded byte, to tell a
        /// placeholder from a typed character.
        /// </summary>
        private const string MIDDLE_DOT = "･";
        /// <summary>
        /// True only while this instance writes a box's Text. Each control method returns true at
        /// once while it is set, so a text-changed handler that calls back into this instance
        /// during that write does not start a conversion the other way.
        /// </summary>
        private bool _updating;
        /// <summary>
        /// HEX to ASCII on ControlÂ±€Ø
        /// </summary>
        public bool HexToAsciiControl(Control hexControl, Control asciiControl)
        {
            if (_updating)
                return true;

            // âÌéæ¾¾
            string hex = hexControl.Text;

            // ASCII Â±€Ø
            string ascii = HexToAscii(hex);

            // TextBoxÌðXV
            _updating = true;
            asciiControl.Text = ascii;
            _updating = false;
            return true;
        }
        /// <summary>
        /// ASCII to HEX for Control then Text Compare
        /// </summary>
        public bool AsciiToHexControl(TextBoxBase hexControl, TextBoxBase asciiControl)
        {
            if (_updating)
                return true;

            // âÌéæ¾¾
            string ascii = asciiControl.Text;
            string hex = hexControl.Text;

            int asciiLength = ascii.Length;
            // Counts whole pairs, so an odd trailing digit is not counted.
            int hexLength = hex.Length / 2;

            int selectionStart = asciiControl.SelectionStart;
            int selectionEnd = selectionStart + asciiControl.SelectionLength;

            // Number of leading positions to re-encode; everything after the selection end is
            // treated as the unchanged tail. Example: hex "414243", then X typed between A and B
            // gives "AXBC" with the caret at 2. Then asciiLength is 4, hexLength is 3,
            // selectionEnd is 2, and max = 3 - (4 - 2) = 1.
            int max = Math.Min(asciiLength, hexLength) - (asciiLength - selectionEnd);

            var newHexString = new StringBuilder();

            // ÏX³êÄ¢È¢¶ªðÏ»Ûð }
            for (int i = 0; i < max; i++)
            {
                // ASCIIÌwèÊuwðHEXÉÏ·
                var hexTemp = hex.Substring(i * 2, 2);
                int iOut;
                if (int.TryParse(hexTemp, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iOut))
                {
                    // ¶ªðÆ­ ÛèÜ½ÍÀÒ{²ÊÅÍÈ¢
                    if (ascii[i] != MIDDLE_DOT.ToCharArray()[0] || IsAscii((byte)iOut))
                    {
                        // A middle dot that stands in for an original non-printable byte keeps that
                        // byte's hex. Any other character is re-encoded from its char code. Char
                        // codes above 0xFF give more than two digits.
                        hexTemp = ((int)ascii[i]).ToString("X2", CultureInfo.InvariantCulture);
                    }
                    newHexString.Append(hexTemp);
                }
            }

            // VKüÍ³ê½ê
            if (asciiLength > hexLength)
            {
                // Inserted characters: ascii is cut so that index 0 is the first character past
                // the re-encoded prefix, and max becomes the number of added characters. In the
                // example ascii becomes "XBC", max is 1, and "58" follows "41".
                ascii = ascii.Substring(max);
                max = asciiLength - hexLength;
                for (int i = 0; i < max; i++)
                {
                    newHexString.Append(((int)ascii[i]).ToString("X2", CultureInfo.InvariantCulture));
                }
            }

            // Ûz £½ê
            if (asciiLength < hexLength)
            {
                // Deleted characters: hex is cut to start at the first old pair past the prefix,
                // and max becomes the number of removed pairs. Nothing from those pairs is
                // appended. If one of them parses to a control character, the hex box's undo
                // history is cleared and the scan stops.
                hex = hex.Substring((max) * 2);
                max = hexLength - asciiLength;
                for (int i = 0; i < max; i++)
                {

                    var hexTemp = hex.Substring((i) * 2, 2);
                    int iOut;
                    if (int.TryParse(hexTemp, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iOut) && char.IsControl((char)iOut))
                    {
                        hexControl.ClearUndo();
                        break;
                    }
                }
            }

            // ù Ìã|éf[^ð
            if (asciiLength > selectionEnd)
            {
                max = asciiLength - selectionEnd;
                // Copies the last (asciiLength - selectionEnd) pairs unchanged; counting from the
                // end works whether or not hex was cut above. In the insert example max is 2 and
                // "4243" is appended, so the result is "41584243".
                newHexString.Append(hex.Substring(hex.Length - max * 2));
            }

            _updating = true;
            hexControl.Text = newHexString.ToString();
            _updating = false;
            return true;
        }

        /// <summary>
        /// ÎLÝè[hÅHEXÏ·
        /// </summary>
        public bool AsciiToHexControlPreset(TextBoxBase hexControl, TextBoxBase asciiControl)
        {
            if (_updating)
                return true;

            // âÌéæ¾¾
            string ascii = asciiControl.Text;
            string hex = hexControl.Text;
            var encodingName = Language.EncodingName;
            // byteº Ìðì¾
            byte[] asciiBytes = Encoding.GetEncoding(encodingName).GetBytes(ascii);
            byte[] hexBytes = Encoding.ASCII.GetBytes(hex);
            byte[] middelDot = Encoding.GetEncoding(encodingName).GetBytes(MIDDLE_DOT);

            int asciiLength = asciiBytes.Length;
            int hexLength = hexBytes.Length / 2;

            // Caret positions become byte offsets by encoding the text before the selection and
            // inside it. If the two characters before the caret encode to three bytes,
            // selectionStart is 3.
            int selectionStart = Encoding.GetEncoding(encodingName).GetBytes(ascii.ToCharArray(), 0, asciiControl.SelectionStart).Length;
            int selectionEnd = Encoding.GetEncoding(encodingName).GetBytes(ascii.ToCharArray(), asciiControl.SelectionStart, asciiControl.SelectionLength).Length + selectionStart;

            int max = Math.Min(asciiLength, hexLength) - (asciiLength - selectionEnd);

            var newHexString = new StringBuilder();

            // ÏX³êÄ¢È¢¶ªðÏ»Ûð }
            for (int i = 0; i < max; i++)
            {
                // ASCIIÌwèÊuwðHEXÉÏ·
                var hexTemp = hex.Substring(i * 2, 2);
                byte iOut;
                if (byte.TryParse(hexTemp, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iOut))
                {
                    // ¶ªðÆ­ ÛèÜ½ÍÀÒ{²ÊÅÍÈ¢
                    bool flag = IsAscii(iOut);
                    // The middle dot is matched by its first encoded byte only. A byte equal to it
                    // whose old pair is non-printable keeps that old pair; otherwise the new byte
                    // is written.
                    if (asciiBytes[i] == middelDot[0] && !flag)
                    {
                        newHexString.Append(hexTemp);
                    }
                    else
                    {
                        newHexString.Append(asciiBytes[i].ToString("X2", CultureInfo.InvariantCulture));
                    }
                }
            }
            // VKüÍ³ê½ê
            if (asciiLength > hexLength)
            {
                // ToArray runs the filter at once, so it uses the prefix length before max is
                // reassigned on the next line.
                asciiBytes = asciiBytes.Where((data, index) => (index >= max)).ToArray();
                max = asciiLength - hexLength;
                for (int i = 0; i < max; i++)
                {
                    newHexString.Append(asciiBytes[i].ToString("X2", CultureInfo.InvariantCulture));
                }
            }
            // Ûz £½ê
            if (asciiLength < hexLength)
            {
                hex = hex.Substring((max) * 2);
                max = hexLength - asciiLength;
                for (int i = 0; i < max; i++)
                {

                    var hexTemp = hex.Substring((i) * 2, 2);
                    int iOut;
                    if (int.TryParse(hexTemp, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iOut) && char.IsControl((char)iOut))
                    {
                        hexControl.ClearUndo();
                        break;
                    }
                }
            }

            // ù Ìã|éf[^ð
            if (asciiLength > selectionEnd)
            {
                max = asciiLength - selectionEnd;
                newHexString.Append(hex.Substring(hex.Length - max * 2));
            }

            _updating = true;
            hexControl.Text = newHexString.ToString();
            _updating = false;
            return true;
        }

        /// <summary>
        /// ÃðJ[hwèÌù
        /// </summary>
        public bool AsciiToHexControlPresetForUserEncoding(TextBoxBase hexControl, TextBoxBase asciiControl, string encodingName)
        {
            if (_updating)
                return true;

            // âÌéæ¾¾
            string ascii = asciiControl.Text;
            string hex = hexControl.Text;
            // byteº Ìðì¾
            byte[] asciiBytes = Encoding.GetEncoding(encodingName).GetBytes(ascii);
            byte[] hexBytes = Encoding.ASCII.GetBytes(hex);
            byte[] middelDot = Encoding.GetEncoding(encodingName).GetBytes(MIDDLE_DOT);

            int asciiLength = asciiBytes.Length;
            int hexLength = hexBytes.Length / 2;

            int selectionStart = Encoding.GetEncoding(encodingName).GetBytes(ascii.ToCharArray(), 0, asciiControl.SelectionStart).Length;
            int selectionEnd = Encoding.GetEncoding(encodingName).GetBytes(ascii.ToCharArray(), asciiControl.SelectionStart, asciiControl.SelectionLength).Length + selectionStart;

            int max = Math.Min(asciiLength, hexLength) - (asciiLength - selectionEnd);

            var newHexString = new StringBuilder();

            // ÏX³êÄ¢È¢¶ªðÏ»Ûð }
            for (int i = 0; i < max; i++)
            {
                // ASCIIÌwèÊuwðHEXÉÏ·
                var hexTemp = hex.Substring(i * 2, 2);
                byte iOut;
                if (byte.TryParse(hexTemp, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iOut))
                {
                    // ¶ªðÆ­ ÛèÜ½ÍÀÒ{²ÊÅÍÈ¢
                    bool flag = IsAscii(iOut);
                    if (asciiBytes[i] == middelDot[0] && !flag)
                    {
                        newHexString.Append(hexTemp);
                    }
                    else
                    {
                        newHexString.Append(asciiBytes[i].ToString("X2", CultureInfo.InvariantCulture));
                    }
                }
            }
            // VKüÍ³ê½ê
            if (asciiLength > hexLength)
            {
                asciiBytes = asciiBytes.Where((data, index) => (index >= max)).ToArray();
                max = asciiLength - hexLength;
                for (int i = 0; i < max; i++)
                {
                    newHexString.Append(asciiBytes[i].ToString("X2", CultureInfo.InvariantCulture));
                }
            }
            // Ûz £½ê
            if (asciiLength < hexLength)
            {
                hex = hex.Substring((max) * 2);
                max = hexLength - asciiLength;
                for (int i = 0; i < max; i++)
                {

                    var hexTemp = hex.Substring((i) * 2, 2);
                    int iOut;
                    if (int.TryParse(hexTemp, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out iOut) && char.IsControl((char)iOut))
                    {
                        hexControl.ClearUndo();
                        break;
                    }
                }
            }

            // ù Ìã|éf[^ð
            if (asciiLength > selectionEnd)
            {
                max = asciiLength - selectionEnd;
                newHexString.Append(hex.Substring(hex.Length - max * 2));
            }

            _updating = true;
            hexControl.Text = newHexString.ToString();
            _updating = false;
            return true;
        }
        /// <summary>
        /// Ascii to Hex conversion.
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>converted</returns>
        public static string AsciiToHex(string value)
        {
            int valueLen = value.Length;
            string retValue = string.Empty;
            string buf = string.Empty;

            for (int i = 0; i < valueLen; i++)
            {
                buf = retValue;
                // The (byte) cast keeps only the low 8 bits of each char code, so every char gives
                // exactly two digits; "AB" gives "4142".
                retValue = string.Format(CultureInfo.InvariantCulture, "{0}{1}", buf, ((byte)value[i]).ToString("X2", CultureInfo.InvariantCulture));
            }

            return retValue;
        }

        /// <summary>
        /// Hex to Ascii conversion.
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>converted</returns>
        public static string HexToAscii(string value)
        {
            var convertString = new StringBuilder();

            // Reads two digits at a time and ignores a trailing odd digit, so "411" gives "A".
            // "41G2" gives "A" followed by a middle dot, because "G2" does not parse.
            for (int i = 0; i < value.Length - 1; i += 2)//œêu«ÝµÄÏ·ðsA
            {
                string hexValue = string.Format(CultureInfo.InvariantCulture, "{0}{1}", value[i], value[i + 1]);
                byte tempValue;
                if (byte.TryParse(hexValue, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out tempValue))
                {
                    // 0x0A and 0x80, for example, both show as the middle dot.
                    if (!IsAscii(tempValue))
                    {
                        convertString.Append(MIDDLE_DOT);
                    }
                    else
                        convertString.Append(Encoding.ASCII.GetString(new []{Convert.ToByte(tempValue, CultureInfo.InvariantCulture)}));
                }
                else
                {
                    convertString.Append(MIDDLE_DOT);
                }
            }
            return convertString.ToString();
        }

        /// <summary>
        /// Validate hex text box input.
        /// </summary>
        /// <param name="hexControl">Hex text box</param>
        /// <param name="allowFF">FF ok</param>
        /// <returns>is pass</returns>
        public static bool ValidateInput(TextBoxBase hexControl, bool allowFF)
        {
            // Calls the full overload with asciiOnly set to true.
            return ValidateInput(hexControl, true, allowFF);
        }

        /// <summary>
        /// Validate hex text box input.
        /// </summary>
        /// <param name="hexControl">Hex text box</param>
        /// <returns>is pass</returns>
        public static bool ValidateInput(TextBoxBase hexControl, bool asciiOnly, bool allowFF)
        {
            string value = hexControl.Text;
            // The exact text "FF" passes before the length and digit checks, in upper case only.
            if (allowFF && value.Equals("FF"))
            {
                return true;
            }
            // 2oCgéÅ Î ú
            if (value.Length % 2 != 0)
                return false;

            // MaxLength counts digits here, not bytes.
            if( value.Length > hexControl.MaxLength)
                return false;

            for (int i = 0; i < value.Length - 1; i += 2)
            {
                string hexValue = string.Format(CultureInfo.InvariantCulture, "{0}{1}", value[i], value[i + 1]);
                int outValue;

                if (!int.TryParse(hexValue, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out outValue))
                {
                    // Focus moves to the box only when a pair is not hex; length and range
                    // failures leave focus where it is.
                    hexControl.Focus();
                    return false;
                }

                if (asciiOnly)
                {
                    // With asciiOnly set, a pair above 7F such as "80" fails.
                    if (outValue < 0 || 127 < outValue)
                    {
                        return false;
                    }
                }
            }

            // Empty text passes, because the loop never runs.
            return true;
        }

        /// <summary>
        /// converts binary to hexadecimal string.
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>returned value</returns>
        public static string BinaryToHexString(byte[] value)
        {
            // A null array gives an empty string instead of throwing.
            if (value == null)
                return string.Empty;

            var sb = new StringBuilder();

            int count = value.Length;
            for (int i = 0; i < count; i++)
            {
                // { 0x0A, 0xFF } gives "0AFF".
                sb.Append(value[i].ToString("X2", CultureInfo.InvariantCulture));
            }

            return sb.ToString().ToUpper(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// converts hexadecimal string to binary.
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>returned value</returns>
        public static byte[] HexStringToBinary(string value)
        {
            int count = value.Length;

            if (count % 2 == 1)
            {
                // An odd-length string is padded with a leading zero, so "ABC" becomes "0ABC" and
                // then { 0x0A, 0xBC }.
                value = "0" + value;
                count++;
            }

            var list = new List<byte>();


            for (int i = 0; i < count - 1; i += 2)
            {
                string hex = value.Substring(i, 2);

                if (Regex.IsMatch(hex, "^[0-9a-fA-F]{2}$"))
                {
                    list.Add(Convert.ToByte(hex, 16));
                }
                else
                {
                    // A pair that is not hex becomes 0x00, so the result always has one byte per
                    // pair; "ZZ" gives { 0x00 }.
                    list.Add(Convert.ToByte("00", 16));
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Binary to Ascii
        /// </summary>
        public static string BinaryHexToAscii(byte[] value)
        {
            // Goes through hex text so that bytes outside 32–126 show as the middle dot. A null
            // array gives an empty string.
            return BinaryConverter.HexToAscii(BinaryConverter.BinaryToHexString(value));
        }

        /// <summary>
        /// Check Data is ASCII
        /// </summary>
        public static bool IsAscii(byte data)
        {
            // Printable range is 32–126; 127 is excluded.
            return (32 <= data && data < 127);
        }

    }
}
