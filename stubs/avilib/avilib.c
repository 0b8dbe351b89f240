/* Stand-in for the camera maker's avilib.dll, which can't be had here: the eight functions that
 * FormSetting calls, built as libavilib.so beside Camera.exe. Each command goes to the camera
 * (see address.h) as one text datagram; the camera answers "OK" (with the modes, for MODES) or
 * "ERR", and a command that gets no answer within a second has failed. */
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>
#include "address.h"

typedef struct { int width, height, frameRate; } RESOLUTION_PARAMS;
typedef struct { unsigned char count; RESOLUTION_PARAMS item[12 * 16]; } CONFIG_PARAMS;

static int sock = -1;
static char reply[8192];
static CONFIG_PARAMS params;

void CloseSocket(void)
{
    if (sock >= 0)
        close(sock);
    sock = -1;
}

int StartSocket(void)
{
    struct addrinfo *ai;
    struct timeval timeout = { 1, 0 };

    CloseSocket();
    if (camera_address(&ai) < 0)
        return -1;
    sock = socket(AF_INET, SOCK_DGRAM, 0);
    if (sock < 0 || connect(sock, ai->ai_addr, ai->ai_addrlen) < 0)
        CloseSocket();
    freeaddrinfo(ai);
    if (sock < 0)
        return -1;
    setsockopt(sock, SOL_SOCKET, SO_RCVTIMEO, &timeout, sizeof timeout);
    return 0;
}

/* Sends one command and returns 1 when the camera accepted it, 0 when it refused, -1 when it
 * could not be sent or got no answer. */
static int Send(const char *cmd)
{
    int n;

    if (sock < 0 || send(sock, cmd, strlen(cmd), 0) < 0)
        return -1;
    n = recv(sock, reply, sizeof reply - 1, 0);
    if (n < 0)
        return -1;
    reply[n] = 0;
    return strncmp(reply, "OK", 2) == 0;
}

int SendChangeName(const char *wifiName)
{
    char cmd[512];
    snprintf(cmd, sizeof cmd, "NAME %s", wifiName);
    return Send(cmd);
}

int SendChangePass(const char *password)
{
    char cmd[512];
    snprintf(cmd, sizeof cmd, "PASS %s", password);
    return Send(cmd);
}

int SendClearPass(void)
{
    return Send("CLEARPASS");
}

int SendChangeFpsRes(int fps, int width, int height)
{
    char cmd[64];
    snprintf(cmd, sizeof cmd, "FPSRES %d %d %d", fps, width, height);
    return Send(cmd);
}

int SendReboot(void)
{
    return Send("REBOOT");
}

/* The camera answers "OK 640x480@25 1280x720@30 ..."; count stays 0 when it doesn't. */
CONFIG_PARAMS *getResolutionParmas(void)
{
    const char *p = reply + 2;
    int n;
    RESOLUTION_PARAMS *item;

    params.count = 0;
    if (Send("MODES") > 0)
        for (item = params.item; params.count < 12 * 16; p += n, item++, params.count++)
            if (sscanf(p, " %dx%d@%d%n", &item->width, &item->height, &item->frameRate, &n) != 3)
                break;
    return &params;
}
