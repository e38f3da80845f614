/*
 * Stand-in for the camera SDK LogisticsBase64.dll (called through 005's LogisticsAPI), with the
 * entry points a program path calls. There is no camera and no licence dongle here:
 * vslbInitBaseApp only checks that the settings file can be read (-9 when it cannot), and vslbRun
 * answers the SDK's "no dongle" code, -1, so the station stops with its own message. The rest
 * answer as a camera system that never started: callbacks are kept and dropped, stop and finish
 * succeed, there are no cameras (count 0, no tags, an empty key), and what needs a running
 * camera, PLC port or message window fails with -1.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*callback)(void);

struct app {
    callback run;
    callback disconnect;
    char key[65];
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

int vslbFiniBaseApp(void *handle)
{
    return handle == NULL ? -1 : 0;
}

/* Attach keeps the callback, detach drops it; -1 without a handle. */
static int keep(void *handle, callback *slot, callback cb)
{
    if (handle == NULL)
        return -1;
    *slot = cb;
    return 0;
}

int vslbDetachCameraDisconnectCB(void *handle, callback cb)
{
    (void)cb;
    return handle == NULL ? -1 : keep(handle, &((struct app *)handle)->disconnect, NULL);
}

/* No camera: the tags array the caller zeroed stays empty (no tags, total 0) and the key, which the
   caller reads as 64 characters, is empty. */
const char *vslbGetWorkCameraKey(void *handle, int indexCam, void *tagsArray)
{
    static char none[65];
    (void)indexCam;
    (void)tagsArray;
    return handle == NULL ? none : ((struct app *)handle)->key;
}

int vslbGetWorkCameraCount(void *handle) { (void)handle; return 0; }

/* No camera at any index: setting and reading its parameters fail. */
int vslbSetExposureTime(void *handle, int indexCam, int value) { (void)handle; (void)indexCam; (void)value; return -1; }
int vslbGetExposureTime(void *handle, int indexCam) { (void)handle; (void)indexCam; return -1; }
int vslbSetGain(void *handle, int indexCam, int value) { (void)handle; (void)indexCam; (void)value; return -1; }
int vslbGetGain(void *handle, int indexCam) { (void)handle; (void)indexCam; return -1; }
int vslbSetContrast(void *handle, int indexCam, int value) { (void)handle; (void)indexCam; (void)value; return -1; }
int vslbGetContrast(void *handle, int indexCam) { (void)handle; (void)indexCam; return -1; }
int vslbSetFrameRate(void *handle, int indexCam, int value) { (void)handle; (void)indexCam; (void)value; return -1; }
int vslbGetFrameRate(void *handle, int indexCam) { (void)handle; (void)indexCam; return -1; }

/* Sorting never started, and the SDK opened no PLC port, camera IO or message window. */
int vslbSetStopSignal(void *handle, const char *barcode, int mode) { (void)handle; (void)barcode; (void)mode; return -1; }
int vslbSetSerialPortCommand(void *handle, int command) { (void)handle; (void)command; return -1; }
int vslbWndSendMsg(void *handle, const char *filePath, const char *barcodeInfo, int sendMode)
{
    (void)handle; (void)filePath; (void)barcodeInfo; (void)sendMode;
    return -1;
}
int vslbSetCameraIoOutput(void *handle, int command) { (void)handle; (void)command; return -1; }

void vslbDestroyBaseApp(void *handle)
{
    free(handle);
}
