/* Stand-in for the HKWS OSD monitor camera DLL MonitorCameraDllHkws.dll (031); see osd_camera.h. */
#define OSD_CAMERA "Hkws"
#include "osd_camera.h"
