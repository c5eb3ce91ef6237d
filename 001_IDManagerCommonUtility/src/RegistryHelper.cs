/*
 * Reads single values from the Windows registry by full key path and value name, turning every
 * caught failure into a default result instead of an exception. GetIntValue falls back to 0 and
 * GetString to an empty string when the key or value is missing or access is refused.
 * Language.GetLocale builds on the integer reader.
 */
namespace IDManager.CommonUtility
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Security;
    using Microsoft.Win32;

    /// <summary>
    /// レジストリの扱いを容易にするためのクラスです。
    /// </summary>
    static class RegistryHelper
    {
        /// <summary>
        /// 指定された名前のキーの値を取得します。
        /// </summary>
        /// <param name="regKeyName">キー名です。</param>
        /// <param name="regValueName">取得する値の名前です。</param>
        /// <returns>取得した値です。取得に失敗した場合は、既定値として 0 を返します。</returns>
        internal static int GetIntValue(string regKeyName, string regValueName)
        {
            int nRetValue = 0;

            try
            {
                // Registry.GetValue returns the supplied default 0 when the value name is missing
                // and null when the key itself does not exist. The key path must start with a root
                // such as HKEY_CURRENT_USER, or ArgumentException is raised.
                object dummy = Registry.GetValue(regKeyName, regValueName, 0);
                // Convert.ToInt32 maps null to 0, so a missing key also yields 0; a REG_DWORD 5
                // gives 5 and a string "12" gives 12.
                nRetValue = Convert.ToInt32(dummy, CultureInfo.InvariantCulture);
            }
            catch (ArgumentException)
            {
                // nop
            }
            catch (ObjectDisposedException)
            {
                // nop
            }
            catch (SecurityException)
            {
                // nop
            }
            catch (IOException)
            {
                // nop
            }
            catch (UnauthorizedAccessException)
            {
                // nop
            }
            catch (NullReferenceException)
            {
                // nop
            }

            return nRetValue;
        }

        /// <summary>
        /// 指定した名前のキーに登録されている値を文字列で取得します。
        /// </summary>
        /// <param name="regKeyName">キー名です。</param>
        /// <param name="regValueName">取得する値の名前です。</param>
        /// <returns>取得した値です。取得に失敗した場合は、<see cref="string.Empty"/> を返します。</returns>
        internal static string GetString(string regKeyName, string regValueName)
        {
            string strRetValue;

            try
            {
                // A null default makes a missing key and a missing value both arrive as null.
                object dummy = Registry.GetValue(regKeyName, regValueName, null);

                if (dummy == null)
                {
                    strRetValue = string.Empty;
                }
                else
                {
                    // Non-string data is formatted through ToString, so a REG_DWORD 5 becomes "5".
                    strRetValue = dummy.ToString();
                }
            }
            catch (ArgumentException)
            {
                strRetValue = string.Empty;
            }
            catch (ObjectDisposedException)
            {
                strRetValue = string.Empty;
            }
            catch (SecurityException)
            {
                strRetValue = string.Empty;
            }
            catch (IOException)
            {
                strRetValue = string.Empty;
            }
            catch (UnauthorizedAccessException)
            {
                strRetValue = string.Empty;
            }
            catch (NullReferenceException)
            {
                strRetValue = string.Empty;
            }

            // Each caught failure above assigns string.Empty, so callers test for empty rather
            // than null.
            return strRetValue;
        }
    }
}
