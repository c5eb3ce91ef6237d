/*
 * Supplies folder locations for temporary images: a relative subfolder path and an absolute path
 * under the user's temp directory.
 */
using System.IO;

namespace IDManager.View.Common.View.PictureViewer
{
    public static class PictureViewerUtility
    {
        private const string TEMP_FOLDER_COMPANY_NAME = "IDManager";
        private const string TEMP_FOLDER_NAME = "IDManager\\Config\\Reader\\Image";

        public static string TempFolderName
        {
            get { return TEMP_FOLDER_NAME; }
        }

        /// <summary>
        /// Returns the top-level folder rather than the Image subfolder; for example, a temp path
        /// of C:\Temp\ gives C:\Temp\IDManager.
        /// </summary>
        public static string DeleteTempFolderPath
        {
            get { return Path.Combine(Path.GetTempPath(), TEMP_FOLDER_COMPANY_NAME); }
        }
    }
}
