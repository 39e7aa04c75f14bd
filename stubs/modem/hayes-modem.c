/* Stand-in for a Hayes-compatible dial-up modem (README: Stand-ins). It answers on a pseudo-terminal
   linked at the serial port name given: it echoes what it is sent, a command line AT... gets OK, a
   dial ATD... gets, after the pause chosen, CONNECT <speed>, NO DIALTONE, NO CARRIER or nothing. It logs each command and answer on its standard output.
   Usage: hayes-modem <link> [connect|nodialtone|nocarrier|none] [pause seconds] [speed] */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <ctype.h>
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <termios.h>
#include <unistd.h>

static const char *link_name;

static void stop(int sig)
{
    unlink(link_name);
    _exit(0);
}

static void answer(int fd, const char *text)
{
    char buffer[64];
    int length = snprintf(buffer, sizeof buffer, "\r\n%s\r\n", text);
    if (write(fd, buffer, length) == length)
        printf("<- %s\n", text);
    fflush(stdout);
}

int main(int argc, char **argv)
{
    const char *result = argc > 2 ? argv[2] : "connect";
    int pause = argc > 3 ? atoi(argv[3]) : 3;
    const char *speed = argc > 4 ? argv[4] : "33600";
    char line[256], text[64];
    size_t length = 0;
    int master, slave;
    struct termios settings;
    char c;

    if (argc < 2 || (strcmp(result, "connect") && strcmp(result, "nodialtone") &&
                     strcmp(result, "nocarrier") && strcmp(result, "none"))) {
        fprintf(stderr, "usage: %s <link> [connect|nodialtone|nocarrier|none] [pause seconds] [speed]\n", argv[0]);
        return 2;
    }
    link_name = argv[1];
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) {
        perror("pseudo-terminal");
        return 1;
    }
    /* The stand-in keeps the far end open too, so the line stays up between callers. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    tcgetattr(slave, &settings);
    cfmakeraw(&settings);
    tcsetattr(slave, TCSANOW, &settings);
    unlink(link_name);
    if (symlink(ptsname(master), link_name)) {
        perror(link_name);
        return 1;
    }
    signal(SIGINT, stop);
    signal(SIGTERM, stop);
    printf("modem on %s (%s): dial answers %s after %d s\n", link_name, ptsname(master), result, pause);
    fflush(stdout);

    while (read(master, &c, 1) == 1) {
        if (write(master, &c, 1) != 1)
            break;
        if (c != '\r') {
            if (c != '\n' && length < sizeof line - 1)
                line[length++] = toupper((unsigned char)c);
            continue;
        }
        line[length] = 0;
        length = 0;
        if (strncmp(line, "AT", 2))
            continue;
        printf("-> %s\n", line);
        fflush(stdout);
        if (line[2] == 'D') {
            sleep(pause);
            if (!strcmp(result, "connect")) {
                snprintf(text, sizeof text, "CONNECT %s", speed);
                answer(master, text);
            } else if (!strcmp(result, "nodialtone"))
                answer(master, "NO DIALTONE");
            else if (!strcmp(result, "nocarrier"))
                answer(master, "NO CARRIER");
            continue;
        }
        answer(master, "OK");
    }
    unlink(link_name);
    return 0;
}
