/*
 * Stand-in for Simple MAPI's MAPISendMail (MAPI32.DLL), used by ValneTro's NativeMethods to send
 * the support mail with screenshots attached. Under Mono, ValneTro.exe.config maps MAPI32.DLL to
 * this library (libmapi32.so).
 *
 * Instead of handing the mail to a mail client, it writes it into an outbox folder:
 *   $VALNETRO_OUTBOX/<yyyymmdd-hhmmss>[-n]/ (default base ~/ValneTro-Outbox)
 * with message.txt (recipients, subject, attachment list, body) and a copy of every attachment,
 * and returns SUCCESS_SUCCESS. The structures are the Simple MAPI ones (ULONG = 32 bits, pointers
 * native), as NativeMethods marshals them.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

typedef uint32_t ULONG;

typedef struct
{
    ULONG ulReserved;
    ULONG ulRecipClass;
    char *lpszName;
    char *lpszAddress;
    ULONG ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct
{
    ULONG ulReserved;
    ULONG flFlags;
    ULONG nPosition;
    char *lpszPathName;
    char *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct
{
    ULONG ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    ULONG flFlags;
    MapiRecipDesc *lpOriginator;
    ULONG nRecipCount;
    MapiRecipDesc *lpRecips;
    ULONG nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

#define SUCCESS_SUCCESS 0
#define MAPI_E_FAILURE 2
#define MAPI_E_ATTACHMENT_NOT_FOUND 11
#define MAPI_E_ATTACHMENT_OPEN_FAILURE 12
#define MAPI_E_ATTACHMENT_WRITE_FAILURE 13
#define MAPI_E_BAD_RECIPTYPE 15

static const char *safe(const char *s)
{
    return s != NULL ? s : "";
}

/* Last path component, accepting '/' and '\\' as separators. */
static const char *base_name(const char *path)
{
    const char *p = path, *last = path;
    for (; *p != '\0'; p++)
    {
        if (*p == '/' || *p == '\\')
        {
            last = p + 1;
        }
    }
    return last;
}

static int make_dirs(const char *path)
{
    char buf[4096];
    size_t len = strlen(path);
    if (len == 0 || len >= sizeof(buf))
    {
        return -1;
    }
    memcpy(buf, path, len + 1);
    for (char *p = buf + 1; *p != '\0'; p++)
    {
        if (*p == '/')
        {
            *p = '\0';
            if (mkdir(buf, 0777) != 0 && errno != EEXIST)
            {
                return -1;
            }
            *p = '/';
        }
    }
    if (mkdir(buf, 0777) != 0 && errno != EEXIST)
    {
        return -1;
    }
    return 0;
}

/* Creates a new, not yet existing folder <base>/<timestamp>[-n] and writes its path to out. */
static int make_message_dir(char *out, size_t out_size)
{
    const char *base = getenv("VALNETRO_OUTBOX");
    char base_buf[4096];
    char stamp[32];
    time_t now = time(NULL);
    struct tm tm_now;

    if (base == NULL || base[0] == '\0')
    {
        const char *home = getenv("HOME");
        snprintf(base_buf, sizeof(base_buf), "%s/ValneTro-Outbox", (home != NULL && home[0] != '\0') ? home : ".");
        base = base_buf;
    }
    if (make_dirs(base) != 0)
    {
        return -1;
    }
    localtime_r(&now, &tm_now);
    strftime(stamp, sizeof(stamp), "%Y%m%d-%H%M%S", &tm_now);
    for (int n = 1; n < 1000; n++)
    {
        if (n == 1)
        {
            snprintf(out, out_size, "%s/%s", base, stamp);
        }
        else
        {
            snprintf(out, out_size, "%s/%s-%d", base, stamp, n);
        }
        if (mkdir(out, 0777) == 0)
        {
            return 0;
        }
        if (errno != EEXIST)
        {
            return -1;
        }
    }
    return -1;
}

static int copy_file(const char *from, const char *to)
{
    char buf[65536];
    size_t n;
    int result = 0;
    FILE *in = fopen(from, "rb");
    FILE *out;
    if (in == NULL)
    {
        return MAPI_E_ATTACHMENT_OPEN_FAILURE;
    }
    out = fopen(to, "wb");
    if (out == NULL)
    {
        fclose(in);
        return MAPI_E_ATTACHMENT_WRITE_FAILURE;
    }
    while ((n = fread(buf, 1, sizeof(buf), in)) > 0)
    {
        if (fwrite(buf, 1, n, out) != n)
        {
            result = MAPI_E_ATTACHMENT_WRITE_FAILURE;
            break;
        }
    }
    if (ferror(in))
    {
        result = MAPI_E_ATTACHMENT_OPEN_FAILURE;
    }
    fclose(in);
    if (fclose(out) != 0 && result == 0)
    {
        result = MAPI_E_ATTACHMENT_WRITE_FAILURE;
    }
    return result;
}

static const char *recip_class_name(ULONG cls)
{
    switch (cls)
    {
    case 0:
        return "From";
    case 1:
        return "To";
    case 2:
        return "Cc";
    case 3:
        return "Bcc";
    default:
        return NULL;
    }
}

ULONG MAPISendMail(uintptr_t lhSession, uintptr_t ulUIParam, MapiMessage *lpMessage, ULONG flFlags, ULONG ulReserved)
{
    char dir[4096];
    char path[8192];
    FILE *msg;
    ULONG i;
    int result;
    struct stat st;

    (void)lhSession;
    (void)ulUIParam;
    (void)flFlags;
    (void)ulReserved;

    if (lpMessage == NULL)
    {
        return MAPI_E_FAILURE;
    }
    /* Everything is checked before anything is written, as MAPI sends nothing on an error. */
    for (i = 0; i < lpMessage->nRecipCount; i++)
    {
        if (lpMessage->lpRecips == NULL || recip_class_name(lpMessage->lpRecips[i].ulRecipClass) == NULL)
        {
            return MAPI_E_BAD_RECIPTYPE;
        }
    }
    for (i = 0; i < lpMessage->nFileCount; i++)
    {
        if (lpMessage->lpFiles == NULL || lpMessage->lpFiles[i].lpszPathName == NULL
            || stat(lpMessage->lpFiles[i].lpszPathName, &st) != 0 || !S_ISREG(st.st_mode))
        {
            return MAPI_E_ATTACHMENT_NOT_FOUND;
        }
    }

    if (make_message_dir(dir, sizeof(dir)) != 0)
    {
        return MAPI_E_FAILURE;
    }
    snprintf(path, sizeof(path), "%s/message.txt", dir);
    msg = fopen(path, "w");
    if (msg == NULL)
    {
        return MAPI_E_FAILURE;
    }
    for (i = 0; i < lpMessage->nRecipCount; i++)
    {
        const MapiRecipDesc *r = &lpMessage->lpRecips[i];
        fprintf(msg, "%s: %s", recip_class_name(r->ulRecipClass), safe(r->lpszName));
        if (r->lpszAddress != NULL && r->lpszAddress[0] != '\0')
        {
            fprintf(msg, " <%s>", r->lpszAddress);
        }
        fputc('\n', msg);
    }
    fprintf(msg, "Subject: %s\n", safe(lpMessage->lpszSubject));

    result = SUCCESS_SUCCESS;
    for (i = 0; i < lpMessage->nFileCount && result == SUCCESS_SUCCESS; i++)
    {
        const MapiFileDesc *f = &lpMessage->lpFiles[i];
        const char *name = (f->lpszFileName != NULL && f->lpszFileName[0] != '\0')
            ? base_name(f->lpszFileName) : base_name(f->lpszPathName);
        char target[8192];
        snprintf(target, sizeof(target), "%s/%s", dir, name);
        result = copy_file(f->lpszPathName, target);
        fprintf(msg, "Attachment: %s (%s)\n", name, f->lpszPathName);
    }
    fprintf(msg, "\n%s", safe(lpMessage->lpszNoteText));
    if (fclose(msg) != 0 && result == SUCCESS_SUCCESS)
    {
        result = MAPI_E_FAILURE;
    }
    return (ULONG)result;
}
