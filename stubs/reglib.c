/* Stand-in for reglib.dll, the licence check. It holds no licence and accepts none:
   checkRegCode always refuses, with the failure code that fits the input. */
typedef struct
{
    const char *userName;
    const char *productName;
    const char *version;
    const char *companyName;
    const char *md5LicenseCode;
} RegistrationInfo;

int checkSystemBroken(void)
{
    return 0;
}

/* Exported as checkRegCode; FenvaRix.exe.config maps _checkRegCode@4 to it. */
int checkRegCode(RegistrationInfo *info)
{
    if (info->userName == 0 || info->userName[0] == 0)
        return 10001; /* REGISTER_STATUS_USERNAMEEMPTY */
    if (info->md5LicenseCode == 0 || info->md5LicenseCode[0] == 0)
        return 10002; /* REGISTER_STATUS_LICENSEEMPTY */
    return 10003;     /* REGISTER_STATUS_LICENSEERROR */
}
