/* Stand-in for the Windows calls of kernel32.dll and user32.dll that the program's plug-in manager
   (002_DradaDor/src/PluginManager) makes, built for Mono on Linux; DradaDor.exe.config maps them here.
   LoadLibrary opens a plug-in with the system's dynamic loader (GetProcAddress goes to dlsym).
   The user32 calls embed a window of another program in a form: a Mono form is no window of the
   system's, so they do nothing and answer 0, as a call that failed. */
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

void *LoadLibrary(const char *file)
{
    /* A Windows path separates its folders with backslashes too. */
    char *path = strdup(file), *c;
    void *library;
    for (c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    library = dlopen(path, RTLD_NOW);
    free(path);
    return library;
}

void *SetParent(void *child, void *parent) { return NULL; }
void *FindWindow(const char *className, const char *windowName) { return NULL; }
int GetWindowLong(void *window, int index) { return 0; }
int SetWindowLong(void *window, int index, int value) { return 0; }
int MoveWindow(void *window, int x, int y, int width, int height, int repaint) { return 0; }
