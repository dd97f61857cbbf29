/* Stand-in for FindExecutable of shell32.dll (the Windows shell's file associations): on this
   desktop every document opens through xdg-open, so that is the program returned for any
   existing file (result > 32); a missing file gives 2 (file not found), as the shell does. */
#include <string.h>
#include <unistd.h>

long FindExecutable(const char *file, const char *directory, char *result)
{
    if (file == NULL || access(file, F_OK) != 0)
        return 2;
    strcpy(result, "xdg-open");
    return 42;
}
