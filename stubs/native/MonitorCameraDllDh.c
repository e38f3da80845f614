/* Stand-in for the DH OSD monitor camera DLL MonitorCameraDllDh.dll (031); see osd_camera.h. */
#define OSD_CAMERA "Dh"
#include "osd_camera.h"
