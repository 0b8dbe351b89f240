/* Shared by the avilib.dll stand-in and the camera stand-in: the camera's UDP address, read from
 * AVILIB_CAMERA as "host:port" (default 127.0.0.1:8686). Returns 0, or -1 when it is malformed. */
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>

static int camera_address(struct addrinfo **ai)
{
    const char *addr = getenv("AVILIB_CAMERA");
    char host[256], port[6], extra;
    struct addrinfo hints = { 0 };

    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_DGRAM;
    if (addr == NULL)
        addr = "127.0.0.1:8686";
    if (sscanf(addr, "%255[^:]:%5[0-9]%c", host, port, &extra) != 2)
        return -1;
    return getaddrinfo(host, port, &hints, ai) == 0 ? 0 : -1;
}
