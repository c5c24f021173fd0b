// Stands in for the Windows COM object Scripting.FileSystemObject (scrrun.dll): the members
// ValtaVel's UploadFileCollection calls, done with System.IO.
using System;
using System.IO;

namespace Scripting
{
    public interface FileSystemObject
    {
        bool FileExists(string path);
        void DeleteFile(string path, bool force);
        bool FolderExists(string path);
        object CreateFolder(string path);
    }

    public class FileSystemObjectClass : FileSystemObject
    {
        public bool FileExists(string path) { return File.Exists(path); }

        /// <summary>Deletes the file; force deletes a read-only one too.</summary>
        public void DeleteFile(string path, bool force)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("File not found", path);
            if (force) File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
            File.Delete(path);
        }

        public bool FolderExists(string path) { return Directory.Exists(path); }

        /// <summary>Creates the folder; like the COM object it refuses one that exists.</summary>
        public object CreateFolder(string path)
        {
            if (Directory.Exists(path)) throw new IOException("File already exists: " + path);
            return Directory.CreateDirectory(path);
        }
    }
}
