/* Stand-in for ttsMessageDll.dll: the text of the licence check's failure codes. The caller
   frees the returned string, so it comes from malloc. */
#include <string.h>

/* Exported as getErrorInfo; FenvaRix.exe.config maps _getErrorInfo@12 to it. */
char *getErrorInfo(int code, const char *message, int reg)
{
    switch (code)
    {
    case 10001: return strdup("The user name is empty.");
    case 10002: return strdup("The license is empty.");
    case 10003: return strdup("The license is wrong.");
    case 10004: return strdup("The program cannot be registered.");
    default: return strdup("Unknown error.");
    }
}
