using System;
using System.Runtime.InteropServices;

namespace QRemoteInstallSetup
{
    /// <summary>
    /// Utility class for OS Management
    /// </summary>

    public static class OperatingVersion
    {
        public enum ServerType
        {
            Unknown = 0,
            Workstation,
            DomainController,
            Server
        }

        /// <summary>
        /// Gets the type of operating system.
        /// </summary>
        /// <returns>System type</returns>
        public static ServerType GetProductType()
        {
            OSVERSIONINFOEX osVersionInfo = new OSVERSIONINFOEX();
            osVersionInfo.dwOSVersionInfoSize = (UInt32)Marshal.SizeOf(typeof(OSVERSIONINFOEX));
            GetVersionEx(ref osVersionInfo);
            return (ServerType)osVersionInfo.wProductType;
        }

        #region Native Win32 API
        [DllImport("kernel32.dll")]
        private static extern Boolean GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        [StructLayout(LayoutKind.Sequential)]
        // ReSharper disable InconsistentNaming
        private unsafe struct OSVERSIONINFOEX
        {
            public UInt32 dwOSVersionInfoSize;
            public UInt32 dwMajorVersion;
            public UInt32 dwMinorVersion;
            public UInt32 dwBuildNumber;
            public UInt32 dwPlatformId;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            //I'd generate this number, but I'm pretty sure Windows isn't going anywhere before the heat death
            //of the universe, so this is a safe constant.
            public String szCSDVersion;

            public UInt16 wServicePackMajor;
            public UInt16 wServicePackMinor;
            public UInt16 wSuiteMask;
            public Byte wProductType;
            public Byte wReserved;
        }
        #endregion
    }
}
