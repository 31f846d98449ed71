using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using Telerik.WinControls.FileDialogs.ShellHelpers;

namespace Telerik.WinControls.FileDialogs.Helpers
{
    [SecuritySafeCritical]
    internal static class FileAttributesHelper
    {
        /// <summary>
        /// Returns string describing the type of the file extracted from the value of the szTypeName variable 
        /// of the SHFILEINFO structure, which is filled by the call of the SHGetFileInfo method 
        /// </summary>
        /// <param name="fileInfo">the file to check</param>
        /// <returns>Returns string describing the type of the file</returns>
        internal static string GetTypeStringOfFile(FileSystemInfo fileInfo)
        {
            // USEFILEATTRIBUTES makes the shell use the given attributes instead of reading the
            // file, so the path need not exist.
            SHFILEINFO fileInfoResult = new SHFILEINFO();

            FILE_ATTRIBUTE fileAttribute = FILE_ATTRIBUTE.NORMAL;

            if (fileInfo is DirectoryInfo)
            {
                // Adding the directory attribute makes folders get the folder type name instead of
                // a name derived from an extension.
                fileAttribute |= FILE_ATTRIBUTE.DIRECTORY;
            }

            SHGFI flags = SHGFI.DISPLAYNAME | SHGFI.TYPENAME | SHGFI.USEFILEATTRIBUTES;

            NativeMethodsFileDialogs.SHGetFileInfo(fileInfo.FullName, (uint)fileAttribute, ref fileInfoResult, Marshal.SizeOf(fileInfoResult), flags);

            return fileInfoResult.SzTypeName;
        }

        /// <summary>
        /// Extracts the shell display name of the root directory from the szDisplayName variable of the 
        /// SHFILEINFO structure, which is filled by the call of the SHGetFileInfo method 
        /// </summary>
        /// <param name="rootDirName">the root directory, whose dislay name will be extracted</param>
        /// <returns>Returns the shell display name of the root directory</returns>
        internal static string GetShellDisplayNameOfDrive(string rootDirName)
        {
            SHFILEINFO fileInfoResult = new SHFILEINFO();

            FILE_ATTRIBUTE fileAttribute = FILE_ATTRIBUTE.SYSTEM | FILE_ATTRIBUTE.NORMAL;

            // Passed without USEFILEATTRIBUTES, so the shell reads the real drive to get its
            // display name.
            NativeMethodsFileDialogs.SHGetFileInfo(rootDirName, (uint)fileAttribute, ref fileInfoResult, Marshal.SizeOf(fileInfoResult), SHGFI.DISPLAYNAME);

            return fileInfoResult.SzDisplayName;
        }
    }
}
