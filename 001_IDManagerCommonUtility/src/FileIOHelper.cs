/*
 * Wraps common file system calls so that each reports failure through a bool or null result
 * instead of throwing. It covers the temp folder and temp file lookup, deleting files and
 * directories, creating directories and building a FileInfo. The cause of the last failure is kept
 * in the static LastError, shared by every caller and thread. It holds either the exception's own
 * message or a localized resource string. Callers check the result first and read LastError right
 * after, before another call overwrites it. The delete, create and FileInfo methods clear
 * LastError on entry; the two temp methods leave it untouched on success.
 */
namespace IDManager.CommonUtility
{
    using System;
    using System.IO;

    using ResourceUtility = IDManager.CommonUtility.Properties.Resources;

    /// <summary>
    /// ファイル操作に関するメソッドを提供します。
    /// </summary>
    public static class FileIOHelper
    {
        /// <summary>
        /// ファイル操作で最後に発生したエラーを取得します。
        /// </summary>
        public static string LastError { get; private set; }

        /// <summary>
        /// TEMP フォルダのパス名を取得します。
        /// </summary>
        /// <param name="filePath">
        /// TEMP フォルダのパスのハンドル。
        /// </param>
        /// <returns>
        /// パスの取得に成功した場合は true。
        /// 失敗した場合は false。
        /// </returns>
        public static bool GetTempFolderPath(ref string filePath)
        {
            try
            {
                // Path.GetTempPath derives the folder from the TMP/TEMP environment settings and
                // returns it with a trailing separator; it does not check that the folder exists.
                filePath = Path.GetTempPath();
                return true;
            }
            catch (System.Security.SecurityException ex)
            {
                // Only SecurityException is turned into a false result; any other exception
                // propagates to the caller.
                LastError = ex.Message;
            }

            return false;
        }

        /// <summary>
        /// 最初に使用可能な "tmpxxxx.tmp" フォーマットの名前を持つ一時ファイルを作成し、そのフルパスを返します。
        /// </summary>
        /// <param name="filePath">
        /// 一時ファイルのパス名のハンドル。
        /// </param>
        /// <returns>
        /// 一時ファイルのパス名の取得に成功した場合は true。
        /// 失敗した場合は false。
        /// </returns>
        public static bool GetTempPathName(ref string filePath)
        {
            try
            {
                // GetTempFileName creates a zero-byte file on disk, so the caller owns it and must
                // remove it, for example with DeleteFile. An IOException arises when no unique
                // name is left or the temp folder cannot be written.
                filePath = Path.GetTempFileName();

                return true;
            }
            catch (IOException ex)
            {
                LastError = ex.Message;
            }
            catch (UnauthorizedAccessException)
            {
                LastError = ResourceUtility.FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION;
            }

            return false;
        }

        /// <summary>
        /// 指定したファイルを削除します。
        /// </summary>
        /// <param name="filePath">
        /// 削除するファイルのファイルパス。
        /// </param>
        /// <returns>
        /// 削除の成功、失敗。
        /// </returns>
        public static bool DeleteFile(string filePath)
        {
            LastError = string.Empty;
            // File.Exists returns false for null, empty or malformed paths and for a path naming a
            // directory, so all of these end here with FILE_IO_NOT_EXISTS before File.Delete is
            // reached.
            if (!File.Exists(filePath))
            {
                LastError = ResourceUtility.FILE_IO_NOT_EXISTS;
                return false;
            }

            try
            {
                File.Delete(filePath);
            }
            catch (PathTooLongException)
            {
                // PathTooLongException derives from IOException, and C# rejects a derived catch
                // placed after its base, so this clause must stay above the IOException one.
                LastError = ResourceUtility.FILE_IO_PATH_TOO_LONG_EXCEPTION;
                return false;
            }
            catch (ArgumentException)
            {
                LastError = ResourceUtility.FILE_IO_ARGUMENT_EXCEPTION;
                return false;
            }
            catch (IOException ex)
            {
                // Covers a file still in use elsewhere; the system message is passed through
                // instead of a resource string.
                LastError = ex.Message;
                return false;
            }
            catch (NotSupportedException)
            {
                LastError = ResourceUtility.FILE_IO_NOT_SUPPORTED_EXCEPTION;
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                // Raised among other cases for a read-only file, which File.Delete refuses to
                // remove.
                LastError = ResourceUtility.FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したディレクトリを削除します。
        /// </summary>
        /// <param name="directoryPath">
        /// 削除するディレクトリのパス。
        /// </param>
        /// <returns>
        /// 成功：true<br />
        /// 失敗：false
        /// </returns>
        public static bool DeleteDirectory(string directoryPath)
        {
            LastError = string.Empty;
            if (!Directory.Exists(directoryPath))
            {
                LastError = ResourceUtility.FILE_IO_NOT_EXISTS;
                return false;
            }

            try
            {
                // true removes all contained files and subdirectories; with false a non-empty
                // directory would raise IOException.
                Directory.Delete(directoryPath, true);
            }
            catch (PathTooLongException)
            {
                LastError = ResourceUtility.FILE_IO_PATH_TOO_LONG_EXCEPTION;
                return false;
            }
            catch (ArgumentException)
            {
                LastError = ResourceUtility.FILE_IO_ARGUMENT_EXCEPTION;
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                // Can still occur when the directory disappears between the Exists check and the
                // delete.
                LastError = ResourceUtility.FILE_IO_DIRECTORY_NOT_FOUND_EXCEPTION;
                return false;
            }
            catch (IOException ex)
            {
                LastError = ex.Message;
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                LastError = ResourceUtility.FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION;
                return false;
            }

            return true;
        }

        /// <summary>
        /// ディレクトリを作ります。
        /// </summary>
        /// <param name="directoryPath">
        /// 作成するディレクトリのパス。
        /// </param>
        /// <returns>
        /// 作成の成功、失敗。
        /// </returns>
        public static bool CreateDirectory(string directoryPath)
        {
            LastError = string.Empty;
            if (Directory.Exists(directoryPath))
            {
                // An existing directory counts as success, with LastError left empty.
                return true;
            }

            try
            {
                // Creates every missing parent as well: for C:\a\b\c when only C:\a exists, both b
                // and c are created.
                Directory.CreateDirectory(directoryPath);
            }
            catch (DirectoryNotFoundException)
            {
                LastError = ResourceUtility.FILE_IO_DIRECTORY_NOT_FOUND_EXCEPTION;
                return false;
            }
            catch (PathTooLongException)
            {
                LastError = ResourceUtility.FILE_IO_PATH_TOO_LONG_EXCEPTION;
                return false;
            }
            catch (IOException ex)
            {
                // Reached for example when the path names an existing file, since Directory.Exists
                // is false for it.
                LastError = ex.Message;
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                LastError = ResourceUtility.FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION;
                return false;
            }
            catch (ArgumentException)
            {
                LastError = ResourceUtility.FILE_IO_ARGUMENT_EXCEPTION;
                return false;
            }
            catch (NotSupportedException)
            {
                LastError = ResourceUtility.FILE_IO_NOT_SUPPORTED_EXCEPTION;
                return false;
            }

            return true;
        }

        public static FileInfo CreateFileInfo(string fileName)
        {
            LastError = string.Empty;

            FileInfo fileInfo = null;
            try
            {
                // The constructor only validates the path text; the file need not exist.
                fileInfo = new FileInfo(fileName);
            }
            catch (PathTooLongException)
            {
                LastError = ResourceUtility.FILE_IO_PATH_TOO_LONG_EXCEPTION;
            }
            catch (IOException ex)
            {
                LastError = ex.Message;
            }
            catch (System.Security.SecurityException ex)
            {
                LastError = ex.Message;
            }
            catch (UnauthorizedAccessException)
            {
                LastError = ResourceUtility.FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION;
            }
            catch (ArgumentException)
            {
                // A null name raises ArgumentNullException, which derives from ArgumentException
                // and lands here, so null is returned.
                LastError = ResourceUtility.FILE_IO_ARGUMENT_EXCEPTION;
            }

            // null whenever a failure was caught, so callers test for null before reading
            // LastError.
            return fileInfo;
        }
    }
}
