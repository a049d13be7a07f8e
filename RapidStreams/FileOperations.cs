using System;
using System.IO;

namespace RapidStreams
{
    public static class FileOperations
    {

        /// <summary>
        /// When an attempt is made to save an existing file a sequence is attached to the file name to avoid overwriting the existing file
        /// </summary>
        /// <param name="filename">The path of the file to be saved</param>
        /// <returns>the path with the first sequence number not used by an existing file</returns>
        public static string GetNextFileSequence(string filename)
        {
            // Numbering starts at 1, so the unnumbered name is never returned, even if no file
            // exists under it.
            int count = 1;
            string newFilename = InsertSequenceToFilename(filename, count);
            // Probes upward until a free name is found; the name can still be taken by another
            // writer before it is used.
            while (File.Exists(newFilename))
            {
                count++;
                newFilename = InsertSequenceToFilename(filename, count);
            }
            return newFilename;
        }

        private static string InsertSequenceToFilename(string filename, int sequence)
        {
            // Stays empty when the path has no directory part, such as a root path.
            string newFile = string.Empty;
            var file = new FileInfo(filename);
            if (file.DirectoryName != null)
            {
                // The sequence goes before the first dot, so "a.tar.gz" becomes "a (1).tar.gz"; a
                // name with no dot gets it appended at the end.
                var index = file.Name.IndexOf(".") >= 0 ? file.Name.IndexOf(".") : file.Name.Length;
                var newFileName = file.Name.Insert(index, string.Format(" ({0})", sequence));
                newFile = Path.Combine(file.DirectoryName, newFileName);
            }
            return newFile;
        }
    }
}
