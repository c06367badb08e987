/*
 * Reads and writes one zip archive, whose path is fixed at construction, using SharpZipLib.
 * Extract unpacks every file entry and UnzipExe unpacks only the first executable. Both write
 * inside a target folder and skip entries whose resolved path falls outside it. AddDir creates a
 * new archive and adds a folder tree through a recursive helper. Each method opens and closes the
 * archive itself, so the file name is the only state shared between calls.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace EasyGenerico
{
    class Zipper
    {
        private string _FileName;

        public Zipper(string FileName)
        {
            _FileName = FileName;
        }

        public void Extract(string outFolder)
        {
            ZipFile zf = null;
            try
            {
                // The file stream opened here is closed through zf in the finally block.
                zf = new ZipFile(File.OpenRead(_FileName));
                foreach (ZipEntry zipEntry in zf)
                {
                    if (!zipEntry.IsFile)
                    {
                        // Ignore directories
                        continue;
                    }
                    String entryFileName = zipEntry.Name;

                    byte[] buffer = new byte[4096];
                    Stream zipStream = zf.GetInputStream(zipEntry);

                    String fullZipToPath = Path.Combine(outFolder, entryFileName);
                    // The entry name is combined with the folder before the check, so names with
                    // .. segments or rooted paths are resolved first and dropped when they land
                    // outside.
                    if (!IsInsideFolder(outFolder, fullZipToPath))
                    {
                        // Skip entries that would land outside the output folder
                        continue;
                    }
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);

                    // Unzip file in buffered chunks.
                    // The "using" will close the stream even if an exception occurs.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                }
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
        }

    

        public void AddDir(string directory)
        {
            // ZipFile.Create makes a new archive at the path, replacing any existing file.
            ZipFile z = ZipFile.Create( _FileName);
            try
            {
                // Additions are staged between BeginUpdate and CommitUpdate and are written when
                // committed.
                z.BeginUpdate();

                addFolderToZip(z, directory);

                z.CommitUpdate();
            }
            finally
            {
                z.Close();
            }
        }

        private void addFolderToZip(ZipFile f, string folder)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            string strip = dir.Parent.FullName;
            // Entry names keep the folder's own name: adding C:\data\cfg strips C:\data, so its
            // file a.xml is stored as \cfg\a.xml.
            string dest = folder.Substring(strip.Length);

            if (dest.Length > 0)
                f.AddDirectory(dest);

            foreach (string file in Directory.GetFiles(folder))
            {
                dest = file.Substring(strip.Length);
                f.Add(file, dest);
            }
            foreach (string subfolder in Directory.GetDirectories(folder))
            {
                // The recursive call strips the subfolder's own parent, so its entries are named
                // from the subfolder name onward.
                addFolderToZip(f, subfolder);
            }
        }

        /// <summary>
        /// Returns the extracted path, or an empty string when no executable entry lands inside
        /// Folder.
        /// </summary>
        public string UnzipExe(string Folder)
        {

            ZipFile zf = new ZipFile(File.OpenRead(_FileName));
            string ImagePath = "";
            try
            {
                foreach (ZipEntry zipEntry in zf)
                {
                    // The extension test is case-insensitive, so .EXE also matches.
                    if (!zipEntry.Name.ToLower().EndsWith(".exe"))
                    {
                        // Ignore everything but executables
                        continue;
                    }
                    String entryFileName = zipEntry.Name;

                    byte[] buffer = new byte[4096];
                    Stream zipStream = zf.GetInputStream(zipEntry);

                    String fullZipToPath = Path.Combine(Folder, entryFileName);
                    if (!IsInsideFolder(Folder, fullZipToPath))
                    {
                        // Skip entries that would land outside the output folder
                        continue;
                    }
                    string directoryName = Path.GetDirectoryName(fullZipToPath);
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);
                    ImagePath = fullZipToPath;

                    // Unzip file in buffered chunks.
                    // The "using" will close the stream even if an exception occurs.
                    using (FileStream streamWriter = File.Create(fullZipToPath))
                    {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                    }
                    // Stops after the first executable is written; later ones are ignored.
                    break;
                }
            }
            finally
            {
                if (zf != null)
                {
                    zf.IsStreamOwner = true; // Makes close also shut the underlying stream
                    zf.Close(); // Ensure we release resources
                }
            }
            return ImagePath;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // An empty folder means the current directory, and the trailing separator stops C:\out
            // from also matching C:\output.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            // The comparison ignores case. For example, folder C:\out with entry ..\x.exe resolves
            // to C:\x.exe and is rejected.
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
    
}
}
