/*
 * Shared body of the OSD monitor camera stand-ins (MonitorCameraDllHkws.dll, MonitorCameraDllDh.dll,
 * called by 031). The device is not rebuilt: CShapSetConnfig takes the star-separated connection
 * string (ip*port*user*pwd*x*y*tunnel) and CShapSetMonitorText the overlay text, and each is
 * appended as a line to the file named by the environment variable OSD_CAMERA_FILE (default
 * osd-camera.txt in the working folder). Returns 1 on success; text sent before a connection
 * string with ip, port, user and password is refused (0), as a camera not logged in would.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static int logged_in;

static int osd_write(const char *kind, const char *text)
{
    const char *path = getenv("OSD_CAMERA_FILE");
    FILE *f = fopen(path && *path ? path : "osd-camera.txt", "a");
    if (!f) return 0;
    fprintf(f, "%s %s %s\n", OSD_CAMERA, kind, text ? text : "");
    fclose(f);
    return 1;
}

int CShapSetConnfig(const char *config)
{
    int fields = 0;
    const char *p = config, *star;
    while (p && fields < 4) {
        star = strchr(p, '*');
        if ((star ? star : p + strlen(p)) == p) break;
        fields++;
        p = star ? star + 1 : NULL;
    }
    logged_in = fields == 4;
    return logged_in && osd_write("config", config);
}

int CShapSetMonitorText(const char *text)
{
    return logged_in && osd_write("text", text);
}
