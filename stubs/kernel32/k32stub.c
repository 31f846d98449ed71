/* Stand-in for the Windows host's kernel32.dll GetVersionEx, used by
   001_QRemoteInstallSetup under Mono (reached by the dllmap in its App.config).
   Fills the Ansi OSVERSIONINFOEX the program declares; the product type is read
   from the environment value QREMOTE_PRODUCT_TYPE (1 Workstation, 2 DomainController,
   3 Server; default 1). */
#include <stdlib.h>
#include <string.h>

typedef struct {
    unsigned int dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
    char szCSDVersion[128];
    unsigned short wServicePackMajor, wServicePackMinor, wSuiteMask;
    unsigned char wProductType, wReserved;
} OSVERSIONINFOEXA;

int GetVersionEx(OSVERSIONINFOEXA *info)
{
    const char *type = getenv("QREMOTE_PRODUCT_TYPE");
    unsigned int size = info->dwOSVersionInfoSize;
    memset(info, 0, sizeof(*info));
    info->dwOSVersionInfoSize = size;
    info->dwMajorVersion = 10;
    info->dwPlatformId = 2;
    info->wProductType = (unsigned char)(type ? atoi(type) : 1);
    return 1;
}
