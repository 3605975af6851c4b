/* Stand-in for Windows' wininet.dll: only InternetGetConnectedState, which the toolbox calls to learn
   whether an Internet connection exists. Built as libwininet.so, which Mono loads for "wininet.dll".
   A connection exists when a network interface other than loopback is up; it is then described as a
   LAN connection (INTERNET_CONNECTION_LAN, 2). */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *list, *entry;
    int connected = 0;

    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (entry = list; entry != NULL; entry = entry->ifa_next) {
            if ((entry->ifa_flags & IFF_UP) && !(entry->ifa_flags & IFF_LOOPBACK)) {
                connected = 1;
            }
        }
        freeifaddrs(list);
    }
    *description = connected ? 2 : 0;
    return connected;
}
