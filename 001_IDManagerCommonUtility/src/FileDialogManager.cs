/*
 * Wraps the Windows Forms save and open dialogs behind process-wide static settings. A caller sets
 * properties such as Filter, Title and DefaultExt, calls ShowSaveFileDialog or ShowOpenFileDialog,
 * then reads FileName or FileNames. Each show copies the settings into a new dialog and stores the
 * chosen names back. In a finally block it remembers the chosen folder on OK and calls Reset, so
 * AddExtension, DefaultExt, Filter, OverwritePrompt, Title and MultiSelect return to defaults
 * after each call and must be set again before the next one. Save and open folders are remembered
 * separately.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO;

namespace IDManager.CommonUtility
{
    /// <summary>
    /// Manage for File Dialog.
    /// </summary>
    public static class FileDialogManager
    {
        /// <summary>
        /// static construct
        /// </summary>
        static FileDialogManager()
        {
            // Both remembered folders start at the user's Personal folder, which the show methods
            // also fall back to.
            _lastSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            _lastOpenDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // The static constructor runs before the first member is used, so the flags have their
            // defaults even before any dialog is shown.
            Reset();
        }

        /// <summary>
        /// Last save directory.
        /// </summary>
        private static string _lastSaveDirectory;
        /// <summary>
        /// Last open directory.
        /// </summary>
        private static string _lastOpenDirectory;

        /// <summary>
        /// Last save directory.
        /// </summary>
        public static string LastSaveDirectory
        {
            get { return FileDialogManager._lastSaveDirectory; }
            set { FileDialogManager._lastSaveDirectory = value; }
        }

        /// <summary>
        /// Last open directory.
        /// </summary>
        public static string LastOpenDirectory
        {
            get { return FileDialogManager._lastOpenDirectory; }
            set { FileDialogManager._lastOpenDirectory = value; }
        }

        /// <summary>
        /// Flag that addExtension.
        /// </summary>
        public static bool AddExtension
        {
            get;
            set;
        }
        /// <summary>
        /// Default extension.
        /// </summary>
        public static String DefaultExt
        {
            get;
            set;
        }

        /// <summary>
        /// FileDialog file filter.
        /// </summary>
        public static String Filter
        {
            get;
            set;
        }

        /// <summary>
        /// Currently selected file filter index.
        /// </summary>
        public static int FilterIndex
        {
            get;
            set;
        }


        /// <summary>
        /// FileDialog initial directory.
        /// </summary>
        public static String InitialDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Flag that overWritePrompt.
        /// </summary>
        public static bool OverwritePrompt
        {
            get;
            set;
        }
        /// <summary>
        /// FileDialog title text.
        /// </summary>
        public static String Title
        {
            get;
            set;
        }

        /// <summary>
        /// Flag that allow multi select.
        /// </summary>
        public static bool MultiSelect
        {
            get;
            set;
        }

        /// <summary>
        /// Selected file name.
        /// </summary>
        public static string FileName
        {
            // Reset does not clear this, so it both carries the chosen name out and supplies the
            // starting name to the next save dialog.
            get;
            set;
        }

        /// <summary>
        /// Selected file names.
        /// </summary>
        public static string[] FileNames
        {
            // Written only by an open dialog with MultiSelect set; otherwise it keeps whatever
            // array it held before.
            get;
            set;
        }

        /// <summary>
        /// Show save dialog.
        /// </summary>
        /// <returns>dialog result</returns>
        public static DialogResult ShowSaveFileDialog()
        {
            return FileDialogManager.ShowSaveFileDialog(null);
        }

        /// <summary>
        /// Show save dialog.
        /// </summary>
        /// <param name="owner">modal dialog owner</param>
        /// <returns>dialog result</returns>
        public static DialogResult ShowSaveFileDialog(IWin32Window owner)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = FileDialogManager.Filter;
                dialog.DefaultExt = FileDialogManager.DefaultExt;
                dialog.AddExtension = FileDialogManager.AddExtension;
                // A remembered folder that no longer exists, or is null, falls back to the
                // Personal folder.
                dialog.InitialDirectory = (Directory.Exists(FileDialogManager._lastSaveDirectory) ? FileDialogManager._lastSaveDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                dialog.Title = FileDialogManager.Title;
                dialog.OverwritePrompt = FileDialogManager.OverwritePrompt;
                dialog.FileName = FileDialogManager.FileName;

                // Starts as Cancel so that, if ShowDialog throws, the finally block neither
                // records a folder nor treats the call as OK.
                DialogResult result = DialogResult.Cancel;
                try
                {
                    result = dialog.ShowDialog(owner);
                    // Stored whatever the result, so a cancelled dialog also writes FileName.
                    FileDialogManager.FileName = dialog.FileName;

                    return result;
                }
                finally
                {
                    if (result == DialogResult.OK)
                    {
                        // The folder is remembered only on OK, so a cancelled dialog leaves the
                        // next starting folder unchanged.
                        FileDialogManager._lastSaveDirectory = Path.GetDirectoryName(dialog.FileName);
                    }
                    // Runs after every show, including when an exception leaves the try block.
                    FileDialogManager.Reset();
                }
            }
        }

        /// <summary>
        /// Show open dialog.
        /// </summary>
        /// <returns>dialog result</returns>
        public static DialogResult ShowOpenFileDialog()
        {
            return FileDialogManager.ShowOpenFileDialog(null);
        }

        /// <summary>
        /// Show open dialog.
        /// </summary>
        /// <param name="owner">modal dialog owner</param>
        /// <returns>dialog result</returns>
        public static DialogResult ShowOpenFileDialog(IWin32Window owner)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = FileDialogManager.Filter;
                dialog.DefaultExt = FileDialogManager.DefaultExt;
                dialog.AddExtension = FileDialogManager.AddExtension;
                dialog.InitialDirectory = (Directory.Exists(FileDialogManager._lastOpenDirectory) ? FileDialogManager._lastOpenDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                dialog.Title = FileDialogManager.Title;
                // Unlike the save dialog, FileName is not passed in, so the open dialog starts
                // without a preset name.
                dialog.Multiselect = FileDialogManager.MultiSelect;

                DialogResult result = DialogResult.Cancel;
                try
                {
                    result = dialog.ShowDialog(owner);

                    // Only in multi-select mode are all chosen names copied; FileName then holds
                    // the first of them.
                    if (FileDialogManager.MultiSelect)
                    {
                        FileDialogManager.FileNames = dialog.FileNames;
                        FileDialogManager.FileName = dialog.FileName;
                    }
                    else
                    {
                        FileDialogManager.FileName = dialog.FileName;
                    }
                    return result;
                }
                finally
                {
                    if (result == DialogResult.OK)
                    {
                        // With several files chosen, the folder comes from the first one.
                        FileDialogManager._lastOpenDirectory = Path.GetDirectoryName(dialog.FileName);
                    }
                    FileDialogManager.Reset();
                }
            }
        }

        /// <summary>
        /// Initialize instance.
        /// </summary>
        private static void Reset()
        {
            // True: Filtert«Ì½ÝÅâÏA ôÅ filter«Ìg£qðÏ­éi ãü«Ì½ÝÌêj
            // False: «Ìg£qðÏµÈ¢
            FileDialogManager.AddExtension = true;
            // Filter¬LÇ«Ì½ÝÌêÌ ãü«ÌÌæªðb
            FileDialogManager.DefaultExt = string.Empty;
            // An empty Filter and Title leave the dialog with no filter list and its default
            // caption until a caller sets them again.
            FileDialogManager.Filter = string.Empty;
            FileDialogManager.OverwritePrompt = true;
            FileDialogManager.Title = string.Empty;
            // Reset does not touch FileName, FileNames, FilterIndex, InitialDirectory or the
            // remembered folders.
            FileDialogManager.MultiSelect = false;
        }

        /// <summary>
        /// Check file name.
        /// </summary>
        /// <param name="fileName">file name</param>
        /// <returns>bool</returns>
        public static bool ValidFileName(string fileName)
        {
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

            foreach (char item1 in invalidFileNameChars)
            {
                // A name is rejected if it holds any character from the platform's invalid
                // file-name set; on Windows "a:b.txt" and a path such as "dir\file" both fail, so
                // only a bare file name passes.
                if (fileName.Contains(item1))
                {
                    return false;
                }
            }
            return true;
        }


    }

}
