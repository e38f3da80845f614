/*
 * Stand-in for the camera SDK LogisticsBase64.dll (called through 005's LogisticsAPI), with the
 * entry points the station's start and stop reach. There is no camera and no licence dongle here:
 * vslbInitBaseApp only checks that the settings file can be read (-9 when it cannot), and vslbRun
 * answers the SDK's "no dongle" code, -1, so the station stops with its own message.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*callback)(void);

struct app {
    callback run;
    callback disconnect;
};

void *vslbCreateBaseApp(void)
{
    return calloc(1, sizeof(struct app));
}

int vslbInitBaseApp(void *handle, const char *cfgPath, int handInMode)
{
    char path[4096];
    size_t i;
    FILE *f;
    (void)handInMode;
    if (handle == NULL || cfgPath == NULL || strlen(cfgPath) >= sizeof(path))
        return -9;
    for (i = 0; cfgPath[i]; i++)
        path[i] = cfgPath[i] == '\\' ? '/' : cfgPath[i];
    path[i] = 0;
    f = fopen(path, "r");
    if (f == NULL)
        return -9;
    fclose(f);
    return 0;
}

int vslbAttachCameraDisconnectCB(void *handle, callback cb)
{
    if (handle == NULL)
        return -1;
    ((struct app *)handle)->disconnect = cb;
    return 0;
}

/* No licence dongle is present: the SDK refuses to run. */
int vslbRun(void *handle, callback cb)
{
    (void)handle;
    (void)cb;
    return -1;
}

int vslbStop(void *handle)
{
    return handle == NULL ? -1 : 0;
}

void vslbDestroyBaseApp(void *handle)
{
    free(handle);
}
