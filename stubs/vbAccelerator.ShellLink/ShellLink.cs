// Stands in for vbAccelerator.Components.Shell.ShellLink (a COM IShellLink/IPersistFile wrapper): writes the
// Shell Link (.lnk) file itself per MS-SHLLINK: header, LinkInfo with the local target path, string data.
using System;
using System.IO;
using System.Text;

namespace vbAccelerator.Components.Shell
{
    public class ShellLink : IDisposable
    {
        public enum LinkDisplayMode : uint { edmNormal = 1 }

        public string Target { get; set; }
        public string WorkingDirectory { get; set; }
        public string Arguments { get; set; }
        public string Description { get; set; }
        public string IconPath { get; set; }
        public int IconIndex { get; set; }
        public LinkDisplayMode DisplayMode { get; set; } = LinkDisplayMode.edmNormal;

        public void Save(string linkFile)
        {
            string[] strings = { Description, WorkingDirectory, Arguments, IconPath }; // NAME, WORKING_DIR, COMMAND_LINE_ARGUMENTS, ICON_LOCATION
            uint[] stringFlags = { 0x04, 0x10, 0x20, 0x40 };
            uint flags = 0x80; // IsUnicode
            if (!string.IsNullOrEmpty(Target)) flags |= 0x02; // HasLinkInfo
            for (int i = 0; i < strings.Length; i++)
                if (!string.IsNullOrEmpty(strings[i])) flags |= stringFlags[i];
            using (BinaryWriter w = new BinaryWriter(File.Create(linkFile)))
            {
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                w.Write(flags);
                w.Write(new byte[32]); // attributes, 3 file times, file size
                w.Write(IconIndex);
                w.Write((uint)DisplayMode);
                w.Write(new byte[12]); // hot key, reserved
                if ((flags & 0x02) != 0)
                {
                    byte[] path = Encoding.Default.GetBytes(Target + "\0");
                    int pathOffset = 0x1C + 0x11;
                    w.Write(pathOffset + path.Length + 1); // LinkInfoSize
                    w.Write(0x1C); w.Write(1); w.Write(0x1C); w.Write(pathOffset); w.Write(0); w.Write(pathOffset + path.Length);
                    w.Write(0x11); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0); // VolumeID: fixed drive, no label
                    w.Write(path); w.Write((byte)0); // LocalBasePath, CommonPathSuffix
                }
                foreach (string s in strings)
                    if (!string.IsNullOrEmpty(s)) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
                w.Write(0); // TerminalBlock
            }
        }

        public void Dispose() { }
    }
}
