/* Stand-in for shell32.dll: ShellExecute opens nothing; it writes the operation and the file to
   stderr and answers success (a value above 32). */
#include <stdio.h>

void *ShellExecute(void *hwnd, const char *operation, const char *file, const char *parameters,
                   const char *directory, int showCmd)
{
    fprintf(stderr, "ShellExecute %s %s\n", operation ? operation : "(null)", file ? file : "(null)");
    return (void *)42;
}
