/*
 * Stands in for the ID card reader's native library (sdtapi.dll), the four calls the device manager's IdCardReader
 * makes: InitComm, CloseComm, Authenticate, ReadBaseInfos. No reader is reached. The card on the
 * reader is a text file: its path is the environment variable SDTAPI_CARD_FILE, else idcard.txt
 * beside this library. It holds UTF-8 "Field=value" lines for Name, Gender, Folk, BirthDay, Code,
 * Address, Agency, ExpireStart, ExpireEnd. A card is on the reader while the file exists, and, as
 * with a real reader, it is found (Authenticate) once per placing: writing the file again places
 * it again. Text goes out as UTF-8, which is how Mono marshals StringBuilder arguments here.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

static const char *fields[] = { "Name", "Gender", "Folk", "BirthDay", "Code", "Address", "Agency", "ExpireStart", "ExpireEnd" };
/* Room of each output buffer in bytes, without the closing NUL (the caller's StringBuilder sizes). */
static const size_t room[] = { 31, 3, 10, 9, 19, 71, 31, 9, 9 };

static int opened;
static struct timespec read_mtime;

static void card_path(char *path, size_t size)
{
    const char *env = getenv("SDTAPI_CARD_FILE");
    Dl_info info;
    if (env && *env) {
        snprintf(path, size, "%s", env);
    } else if (dladdr((void *)card_path, &info) && info.dli_fname) {
        const char *slash = strrchr(info.dli_fname, '/');
        int dir = slash ? (int)(slash - info.dli_fname) : 1;
        snprintf(path, size, "%.*s/idcard.txt", dir, slash ? info.dli_fname : ".");
    } else {
        snprintf(path, size, "idcard.txt");
    }
}

static int card_mtime(struct timespec *mtime)
{
    char path[PATH_MAX];
    struct stat st;
    card_path(path, sizeof path);
    if (stat(path, &st) != 0)
        return 0;
    *mtime = st.st_mtim;
    return 1;
}

/* Copies at most n bytes of s, cut at a UTF-8 character boundary, and closes with NUL. */
static void put(char *out, const char *s, size_t n)
{
    size_t len = strlen(s);
    if (len > n) {
        len = n;
        while (len > 0 && ((unsigned char)s[len] & 0xC0) == 0x80)
            len--;
    }
    memcpy(out, s, len);
    out[len] = 0;
}

int InitComm(int port)
{
    opened = port > 0;
    return opened ? 1 : 0;
}

int CloseComm(void)
{
    opened = 0;
    return 1;
}

int Authenticate(void)
{
    struct timespec mtime;
    if (!opened || !card_mtime(&mtime))
        return 0;
    return mtime.tv_sec != read_mtime.tv_sec || mtime.tv_nsec != read_mtime.tv_nsec;
}

int ReadBaseInfos(char *name, char *gender, char *folk, char *birthDay, char *code,
                  char *address, char *agency, char *expireStart, char *expireEnd)
{
    char *out[] = { name, gender, folk, birthDay, code, address, agency, expireStart, expireEnd };
    char path[PATH_MAX], line[1024];
    struct timespec mtime;
    FILE *f;
    size_t i;

    if (!opened || !card_mtime(&mtime))
        return 0;
    card_path(path, sizeof path);
    f = fopen(path, "r");
    if (!f)
        return 0;
    for (i = 0; i < 9; i++)
        out[i][0] = 0;
    while (fgets(line, sizeof line, f)) {
        char *eq = strchr(line, '=');
        if (!eq)
            continue;
        *eq = 0;
        line[strcspn(line, "\r")] = 0;
        eq[1 + strcspn(eq + 1, "\r\n")] = 0;
        for (i = 0; i < 9; i++)
            if (strcmp(line, fields[i]) == 0)
                put(out[i], eq + 1, room[i]);
    }
    fclose(f);
    read_mtime = mtime;
    return 1;
}
