/* Plain stand-in for the Wi-Fi camera itself (the device is not rebuilt here): it takes avilib's
 * UDP commands on the address in AVILIB_CAMERA (see address.h), prints each one, keeps the Wi-Fi
 * name and password, and offers the modes given on its command line:
 *     camera 640x480@25 1280x720@30
 * A frame rate and resolution change to a mode not in that list is refused. */
#include <string.h>
#include <sys/socket.h>
#include "address.h"

int main(int argc, char **argv)
{
    struct addrinfo *ai;
    struct sockaddr_storage from;
    socklen_t fromlen;
    char cmd[512], answer[8192], name[512] = "", pass[512] = "";
    int sock, n, i, fps, width, height, w, h, f, ok;

    if (camera_address(&ai) < 0 || (sock = socket(AF_INET, SOCK_DGRAM, 0)) < 0
        || bind(sock, ai->ai_addr, ai->ai_addrlen) < 0) {
        perror("camera: AVILIB_CAMERA");
        return 1;
    }
    for (;;) {
        fromlen = sizeof from;
        n = recvfrom(sock, cmd, sizeof cmd - 1, 0, (struct sockaddr *)&from, &fromlen);
        if (n < 0)
            continue;
        cmd[n] = 0;
        strcpy(answer, "OK");
        ok = 1;
        if (strncmp(cmd, "NAME ", 5) == 0)
            strcpy(name, cmd + 5);
        else if (strncmp(cmd, "PASS ", 5) == 0)
            strcpy(pass, cmd + 5);
        else if (strcmp(cmd, "CLEARPASS") == 0)
            pass[0] = 0;
        else if (sscanf(cmd, "FPSRES %d %d %d", &fps, &width, &height) == 3) {
            for (ok = 0, i = 1; i < argc && !ok; i++)
                ok = sscanf(argv[i], "%dx%d@%d", &w, &h, &f) == 3 && w == width && h == height && f == fps;
        } else if (strcmp(cmd, "MODES") == 0)
            for (i = 1; i < argc && strlen(answer) + strlen(argv[i]) + 2 < sizeof answer; i++)
                strcat(strcat(answer, " "), argv[i]);
        else if (strcmp(cmd, "REBOOT") != 0)
            ok = 0;
        if (!ok)
            strcpy(answer, "ERR");
        sendto(sock, answer, strlen(answer), 0, (struct sockaddr *)&from, fromlen);
        printf("%s -> %s (wifi name \"%s\", password \"%s\")\n", cmd, answer, name, pass);
        fflush(stdout);
    }
}
