/* Stand-in for the three loader calls that Module1 imports from Windows' kernel32: LoadLibrary,
   GetProcAddress and FreeLibrary, over dlopen, dlsym and dlclose. Built as libkernel32.so beside the
   program, where Mono finds it for [DllImport("kernel32")]. As Windows looks in the program's folder
   first, LoadLibrary looks in this file's own folder first, then where dlopen looks. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

void *LoadLibrary(const char *pcFileName)
{
    Dl_info info;
    char acPath[4096];
    const char *pcSlash;
    void *hModule;

    if (!strchr(pcFileName, '/') && dladdr((void *)LoadLibrary, &info) && info.dli_fname
        && (pcSlash = strrchr(info.dli_fname, '/')) != NULL)
    {
        snprintf(acPath, sizeof acPath, "%.*s/%s", (int)(pcSlash - info.dli_fname), info.dli_fname, pcFileName);
        if ((hModule = dlopen(acPath, RTLD_NOW)) != NULL)
            return hModule;
    }
    return dlopen(pcFileName, RTLD_NOW);
}

void *GetProcAddress(void *hModule, const char *pcProcName)
{
    return dlsym(hModule, pcProcName);
}

int FreeLibrary(void *hModule)
{
    return dlclose(hModule) == 0;
}
