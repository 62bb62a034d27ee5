/* Stand-in for wininet.dll, which does not exist here: InternetGetConnectedState, the one call
 * SessionSettings.IsOnline makes. Built with gcc into libwininet.so beside the program, where
 * Mono finds it for "wininet.dll". It answers whether a network interface other than loopback
 * is up. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *entry;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (entry = list; entry != NULL; entry = entry->ifa_next) {
            if ((entry->ifa_flags & IFF_UP) && (entry->ifa_flags & IFF_RUNNING) && !(entry->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        }
        freeifaddrs(list);
    }
    /* 0x02 is the flag for a connection through a local network. */
    *flags = connected ? 0x02 : 0;
    return connected;
}
