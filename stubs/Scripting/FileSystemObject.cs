using System;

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
        public bool FileExists(string path) { throw new NotImplementedException(); }
        public void DeleteFile(string path, bool force) { throw new NotImplementedException(); }
        public bool FolderExists(string path) { throw new NotImplementedException(); }
        public object CreateFolder(string path) { throw new NotImplementedException(); }
    }
}
