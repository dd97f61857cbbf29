/* Stand-in for the service configuration calls of advapi32.dll (Windows service control manager)
   that the configuration tool makes: OpenSCManagerW, OpenService, QueryServiceConfig,
   ChangeServiceConfig. A service exists when the service manager stand-in knows it (a key under
   HKLM\SYSTEM\CurrentControlSet\Services in Mono's file registry at $MONO_REGISTRY_PATH); its start
   type is kept in $MONO_REGISTRY_PATH/services/<name>.start (default 3, manual). */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct {
    uint32_t serviceType, startType, errorControl;
    char *binaryPathName, *loadOrderGroup;
    uint32_t tagId;
    char *dependencies, *startName, *displayName;
} QueryServiceConfigStruct;

static void path(char *out, size_t size, const char *name, const char *suffix)
{
    const char *root = getenv("MONO_REGISTRY_PATH");
    char lower[256];
    size_t i;
    for (i = 0; name[i] && i < sizeof lower - 1; i++)
        lower[i] = (char)tolower((unsigned char)name[i]);
    lower[i] = 0;
    if (suffix)
        snprintf(out, size, "%s/services/%s%s", root ? root : "/tmp", lower, suffix);
    else
        snprintf(out, size, "%s/LocalMachine/system/currentcontrolset/services/%s", root ? root : "/tmp", lower);
}

void *OpenSCManagerW(const void *machine, const void *database, uint32_t access)
{
    return (void *)1;
}

void *OpenService(void *manager, const char *name, uint32_t access)
{
    char key[1024];
    struct stat st;
    path(key, sizeof key, name, NULL);
    if (manager == NULL || stat(key, &st) != 0)
        return NULL;
    return strdup(name);
}

static uint32_t start_type(const char *name)
{
    char file[1024];
    unsigned int value = 3;
    FILE *f;
    path(file, sizeof file, name, ".start");
    f = fopen(file, "r");
    if (f) {
        if (fscanf(f, "%u", &value) != 1)
            value = 3;
        fclose(f);
    }
    return value;
}

int QueryServiceConfig(void *service, void *buffer, int size, int *needed)
{
    QueryServiceConfigStruct *config = buffer;
    char *empty;
    if (service == NULL)
        return 0;
    *needed = (int)sizeof(QueryServiceConfigStruct) + 1;
    if (buffer == NULL || size < *needed)
        return 0;
    empty = (char *)buffer + sizeof(QueryServiceConfigStruct);
    *empty = 0;
    memset(config, 0, sizeof *config);
    config->serviceType = 0x10; /* own process */
    config->startType = start_type(service);
    config->errorControl = 1;
    config->binaryPathName = config->loadOrderGroup = config->dependencies = config->startName = config->displayName = empty;
    return 1;
}

int ChangeServiceConfig(void *service, uint32_t type, uint32_t start, uint32_t error,
    const void *binary, const void *group, void *tag, const void *dependencies,
    const void *account, const void *password, const void *display)
{
    char file[1024];
    FILE *f;
    if (service == NULL)
        return 0;
    if (start == 0xffffffffu)
        return 1;
    path(file, sizeof file, service, "");
    *strrchr(file, '/') = 0;
    mkdir(file, 0777);
    path(file, sizeof file, service, ".start");
    f = fopen(file, "w");
    if (!f)
        return 0;
    fprintf(f, "%u\n", start);
    fclose(f);
    return 1;
}
