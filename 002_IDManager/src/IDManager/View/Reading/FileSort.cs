using System;
using System.Collections.Generic;
using System.IO;

namespace IDManager.View.Reading
{
    /// <summary>
    /// Orders saved image files oldest first (by last write time, then name), so a trim that
    /// deletes from the front keeps the newest files.
    /// </summary>
    public class FileSort : IComparer<FileInfo>
    {
        public int Compare(FileInfo x, FileInfo y)
        {
            int byTime = DateTime.Compare(x.LastWriteTime, y.LastWriteTime);
            return byTime != 0 ? byTime : string.CompareOrdinal(x.Name, y.Name);
        }
    }
}
