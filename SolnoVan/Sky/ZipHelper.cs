/*
 * Packs files or a whole directory tree into a zip archive with SharpZipLib, and extracts an
 * archive next to itself. The public CompressFolder walks the tree and hands each directory to the
 * private overload, which adds only that directory's own files to the shared ZipOutputStream.
 * DeCompressFolder reads entries in order and streams each one to disk.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace SolnoVan.Sky
{
    public static class ZipHelper
    {
        /// <summary>
        /// Creates or overwrites zipFileName and adds each file, read whole into memory, as one
        /// flat entry. Two inputs with the same file name in different folders therefore produce
        /// entries with the same name.
        /// </summary>
        public static bool CompressFiles(string zipFileName, params string[] fileNames)
        {
            using (FileStream fs = new FileStream(zipFileName, FileMode.Create, FileAccess.Write))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                {
                    foreach (string fileName in fileNames)
                    {
                        using (FileStream sourceStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            byte[] buffer = new byte[sourceStream.Length];
                            sourceStream.Read(buffer, 0, buffer.Length);

                            // Cuts everything up to and including the last SeparatorSingle,
                            // leaving the bare file name. Replace removes every occurrence of that
                            // prefix, not only the leading one.
                            ZipEntry entry = new ZipEntry(fileName.Replace(fileName.Substring(0, fileName.LastIndexOf(LocalConstant.SeparatorSingle) + 1), string.Empty));
                            zipStream.PutNextEntry(entry);

                            zipStream.Write(buffer, 0, buffer.Length);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false without creating the archive when the folder does not exist, otherwise
        /// true once the streams are closed.
        /// </summary>
        public static bool CompressFolder(string zipFileName, string folder)
        {
            if (!Directory.Exists(folder))
            {
                return false;
            }
            // The folder's last path segment becomes the root of every entry name.
            string folderName = folder.Replace(folder.Substring(0, folder.LastIndexOf(LocalConstant.SeparatorSingle) + 1), string.Empty);
            using (FileStream fs = new FileStream(zipFileName, FileMode.Create, FileAccess.Write))
            {
                using (ZipOutputStream zipStream = new ZipOutputStream(fs))
                {
                    // Top-level files go first, then every subdirectory at any depth. Empty
                    // directories add no entry, because only files are written.
                    CompressFolder(folder, folderName, zipStream);
                    string[] filePath = Directory.GetDirectories(folder, LocalConstant.PARAM_ALLFILE, System.IO.SearchOption.AllDirectories);
                    for (int i = 0; i < filePath.Length; i++)
                    {
                        CompressFolder(filePath[i], folderName + LocalConstant.SeparatorSingle + filePath[i].Replace(folder, string.Empty), zipStream);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Extracts into the directory that holds the archive and overwrites existing files.
        /// Entries with no file-name part, such as directory entries, are skipped.
        /// </summary>
        public static bool DeCompressFolder(string zipFileName)
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFileName)))
            {
                string fileName = string.Empty;
                string outFile = string.Empty;
                string folderName = string.Empty;
                string zipFolder = Path.GetDirectoryName(Path.GetFullPath(zipFileName));
                // The trailing separator stops the later StartsWith check from matching a sibling
                // folder whose name merely begins with the same text.
                string baseFolder = Path.GetFullPath(zipFolder + LocalConstant.SeparatorSingle);
                if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                {
                    baseFolder += Path.DirectorySeparatorChar;
                }
                ZipEntry entry = null;
                while ((entry = s.GetNextEntry()) != null)
                {
                    fileName = Path.GetFileName(entry.Name);
                    if (fileName.Trim().Length <= 0)
                    {
                        continue;
                    }
                    outFile = zipFolder + LocalConstant.SeparatorSingle + entry.Name;
                    // Collapses doubled separators produced when the entry name already starts
                    // with one.
                    outFile = outFile.Replace(LocalConstant.DoubleSeparator, LocalConstant.SeparatorSingle);
                    // Entries whose resolved path falls outside the archive's folder, for example
                    // through "..", are skipped.
                    if (!Path.GetFullPath(outFile).StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    folderName = Path.GetDirectoryName(outFile);
                    if (!Directory.Exists(folderName))
                    {
                        Directory.CreateDirectory(folderName);
                    }
                        using (FileStream streamWriter = File.Create(outFile))
                        {

                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            // Copies the current entry in 2048-byte chunks. Read returns 0 at the
                            // end of this entry, not of the archive.
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        }
                }
            }
            return true;
        }
        /// <summary>
        /// Adds only the files directly inside filePath, each read fully into memory. The entry
        /// name is outPath, a separator, and the name relative to filePath. Recursion into
        /// subfolders is left to the caller.
        /// </summary>
        private static void CompressFolder(string filePath,
            string outPath, ZipOutputStream outStream)
        {
            byte[] buffer = null;
            string[] filenames = Directory.GetFiles(filePath);
            foreach (string file in filenames)
            {
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                }
                ZipEntry entry = new ZipEntry(outPath + LocalConstant.SeparatorSingle + file.Replace(filePath + LocalConstant.SeparatorSingle, string.Empty));
                outStream.PutNextEntry(entry);
                outStream.Write(buffer, 0, buffer.Length);
            }
        }
    }
}
