/*
 * Stand-in for the PostgreSQL ODBC driver's setup library (libodbcpsqlS.so), which
 * /etc/odbcinst.ini names as the driver's Setup and which no Debian package ships.
 * unixODBC's SQLConfigDataSource loads it and calls ConfigDSN to add, change or remove a
 * data source in odbc.ini. Build: gcc -shared -fPIC -o libodbcpsqlS.so libodbcpsqlS.c -lodbcinst
 */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <odbcinst.h>

/* The driver reads a data source's server and user under these keys. */
static const char *DriverKey(const char *key)
{
    if (strcasecmp(key, "SERVER") == 0)
    {
        return "Servername";
    }
    if (strcasecmp(key, "UID") == 0)
    {
        return "Username";
    }
    return key;
}

BOOL INSTAPI ConfigDSN(HWND hwndParent, WORD fRequest, LPCSTR lpszDriver, LPCSTR lpszAttributes)
{
    char dsn[256] = "";
    char key[256];
    const char *pair;

    /* The attributes are "key=value" pairs, each ended by a NUL, the list by a second NUL. */
    for (pair = lpszAttributes; *pair; pair += strlen(pair) + 1)
    {
        if (strncasecmp(pair, "DSN=", 4) == 0)
        {
            snprintf(dsn, sizeof dsn, "%s", pair + 4);
        }
    }
    if (!*dsn)
    {
        return 0;
    }

    if (fRequest == ODBC_REMOVE_DSN)
    {
        return SQLRemoveDSNFromIni(dsn);
    }
    /* ODBC_CONFIG_DSN changes an existing data source only; ODBC_ADD_DSN adds or replaces one. */
    if (fRequest == ODBC_CONFIG_DSN && SQLGetPrivateProfileString(dsn, "Driver", "", key, sizeof key, "odbc.ini") <= 0)
    {
        return 0;
    }
    if ((fRequest != ODBC_ADD_DSN && fRequest != ODBC_CONFIG_DSN) || !SQLWriteDSNToIni(dsn, lpszDriver))
    {
        return 0;
    }

    for (pair = lpszAttributes; *pair; pair += strlen(pair) + 1)
    {
        const char *value = strchr(pair, '=');
        if (!value || strncasecmp(pair, "DSN=", 4) == 0 || value - pair >= (long)sizeof key)
        {
            continue;
        }
        snprintf(key, sizeof key, "%.*s", (int)(value - pair), pair);
        if (!SQLWritePrivateProfileString(dsn, DriverKey(key), value + 1, "odbc.ini"))
        {
            return 0;
        }
    }
    return 1;
}
