/*
 * Finds free file and folder names by adding a counter, and copies files to their destination
 * under such a name. The name-probing helpers start with the unchanged name and only then try
 * counted variants, with the count starting at 0. The copy methods send every file through
 * GetNewFileName before File.Copy, so they never overwrite an existing file. They report each
 * outcome as a FileOperatorException value instead of throwing.
 */
using System;

using System.Diagnostics;
using Cyrofen.GoldenGate.Resource;
using System.IO;

namespace Cyrofen.GoldenGate.PluginCommon
{
    public static class FileHelper
    {
        #region GetNewFileName/GetNewDirectoryName
        public static string GetNewDirectoryName(string folderPath)
        {
            // The first counted name uses 0; the unchanged name is checked before any counted one.
            int count = 0;

            string parentPath = Path.GetDirectoryName(folderPath);
            string newName = Path.GetFileName(folderPath);
            string newFolderPath = Path.Combine(parentPath, newName);
            while (Directory.Exists(newFolderPath))
            {
                // StringTable.SOURCE_COUNT receives the folder name and the count. The loop ends
                // at the first candidate that no folder occupies, so the returned path does not
                // exist at the moment it is checked.
                string countedName = string.Format(StringTable.SOURCE_COUNT, newName, count);
                newFolderPath = Path.Combine(parentPath, countedName);
                count = count + 1;
            }
            return newFolderPath;
        }


        /// <summary>
        /// The result combines the file name of filename with the directory part of
        /// destFolderOrFile, so the second argument must be a file path and its own name is
        /// ignored. For filename "a/photo.jpg" and destFolderOrFile "d/x.jpg", the first candidate
        /// is "d/photo.jpg".
        /// </summary>
        public static string GetNewFileName(string filename, string destFolderOrFile)
        {
            int count = 0;

            string fname = Path.GetFileName(filename);
            string parentPath = Path.GetDirectoryName(destFolderOrFile);
            string destFilePath = Path.Combine(parentPath, fname);

            while (File.Exists(destFilePath))
            {
                // The count goes into the base name and the extension is added back afterwards.
                // For "photo.jpg", SOURCE_COUNT is formatted with "photo" and 0, then ".jpg" is
                // appended.
                string baseName = Path.GetFileNameWithoutExtension(fname);
                string extension = Path.GetExtension(fname);
                string countedName = string.Format(StringTable.SOURCE_COUNT, baseName, count);
                string countedFile = countedName + extension;
                destFilePath = Path.Combine(parentPath, countedFile);
                count = count + 1;
            }
            return destFilePath;
        }
        #endregion

        #region File Copy/Delete
        /// <summary>
        /// If there is already a same name file in the destFolder, then the new filename will be modified with a "name+count" format
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="destFileName"></param>
        public static FileOperatorException CopyWithCheck(string sourceFileName, string destFileName)
        {
            //ignore the xml file
            if (Path.GetExtension(sourceFileName) == FileExtension.XML)
                return FileOperatorException.DO_NOT_COPY_FILE;

            // The extension check compares the string returned by Path.GetExtension, dot included,
            // with plain case-sensitive equality.
            string resultFile = "";
            try
            {
                // Any exception from resolving the name, for example from an invalid or overlong
                // path, is reported as FILE_NAME_TOO_LONG whatever its actual cause.
                resultFile = GetNewFileName(sourceFileName, destFileName);
            }
            catch (Exception e)
            {
                string logMessage = string.Format(StringTable.COPY_FILE_PATH, sourceFileName, resultFile, e.Message);
                Trace.WriteLine(logMessage, DateTime.Now.ToLocalTime().ToString());
                return FileOperatorException.FILE_NAME_TOO_LONG;
            }

            try
            {
                // File.Copy is called without overwrite. If a file appears at resultFile after the
                // existence check, the copy throws and COPY_FILE_FAIL is returned.
                File.Copy(sourceFileName, resultFile);
            }
            catch (Exception e)
            {
                string logMessage = string.Format(StringTable.COPY_FILE_FAIL_FORMAT, sourceFileName, resultFile, e.Message);
                Trace.WriteLine(logMessage, DateTime.Now.ToLocalTime().ToString());
                return FileOperatorException.COPY_FILE_FAIL;
            }
            return FileOperatorException.SUCCESSED;
        }

        public static FileOperatorException CopyToWithCheck(string sourceFileName, string destFolder)
        {
            //ignore the xml file
            if (Path.GetExtension(sourceFileName) == FileExtension.XML)
                return FileOperatorException.DO_NOT_COPY_FILE;

            string filename = Path.GetFileName(sourceFileName);
            // The destination is rebuilt as destFolder plus the source's file name, because
            // GetNewFileName takes only the directory part of it.
            return CopyWithCheck(sourceFileName, Path.Combine(destFolder, filename));
        }

        public static void DeleteFile(string uri)
        {
            // A path that does not exist is silently ignored.
            if (File.Exists(uri))
                File.Delete(uri);
        }
        #endregion
    }
}
