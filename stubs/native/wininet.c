/*
 * Stand-in for wininet.dll InternetGetConnectedState (041 InternetTester, which gates the upload):
 * connected when a network interface other than loopback is up, running and has an address.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *i;
    int up = 0;
    (void)reserved;
    if (getifaddrs(&list) != 0) return 0;
    for (i = list; i && !up; i = i->ifa_next)
        up = i->ifa_addr && (i->ifa_addr->sa_family == AF_INET || i->ifa_addr->sa_family == AF_INET6)
             && (i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK);
    freeifaddrs(list);
    if (flags) *flags = up ? INTERNET_CONNECTION_LAN : 0;
    return up;
}
