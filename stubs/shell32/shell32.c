/*
 * Stand-in for the Windows shell's shell32.dll, for running RapidStreams under Mono on Linux,
 * where DllImport("shell32.dll") loads this library as libshell32.so beside RapidStreams.dll.
 * It holds only SHFileOperation, and of that only what WindowsFileOperations calls, done for real
 * with rename(2):
 *   FO_MOVE: every item of the double-null-terminated pFrom list into the folder pTo, or with
 *   FOF_MULTIDESTFILES to the pTo item at the same position (the lists must be as long).
 * On a name collision FOF_RENAMEONCOLLISION gives the item the name "Copy #N of NAME"; without it
 * the item stays where it is. There is no dialog: any item that can't be moved sets
 * fAnyOperationsAborted, and the call returns non-zero.
 */
#include <iconv.h>
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define FO_MOVE 0x0001
#define FOF_MULTIDESTFILES 0x0001
#define FOF_RENAMEONCOLLISION 0x0008

typedef unsigned short wchar16;

typedef struct {
    void *hwnd;
    unsigned int wFunc;
    const wchar16 *pFrom;
    const wchar16 *pTo;
    unsigned short fFlags;
    int fAnyOperationsAborted;
    void *hNameMappings;
    const wchar16 *lpszProgressTitle;
} SHFILEOPSTRUCT;

/* Converts one UTF-16 item of a list to UTF-8 and returns the item after it. */
static const wchar16 *next_item(const wchar16 *item, char *out, size_t size)
{
    size_t length = 0;
    while (item[length]) length++;
    char *in = (char *)item;
    size_t inleft = length * 2, outleft = size - 1;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &in, &inleft, &out, &outleft);
    iconv_close(cd);
    *out = '\0';
    return item + length + 1;
}

static int count_items(const wchar16 *list)
{
    int count = 0;
    for (; list && *list; count++)
        while (*list++) ;
    return count;
}

static int exists(const char *path)
{
    struct stat st;
    return lstat(path, &st) == 0;
}

/* Renames source to target, or to "Copy #N of NAME" beside target when that is taken and allowed. */
static int move_item(const char *source, const char *target, unsigned short flags)
{
    char free_name[PATH_MAX * 2];
    snprintf(free_name, sizeof free_name, "%s", target);
    if (exists(free_name)) {
        if (!(flags & FOF_RENAMEONCOLLISION)) return -1;
        const char *slash = strrchr(target, '/');
        int folder = slash ? (int)(slash - target + 1) : 0;
        for (int n = 1; exists(free_name); n++)
            snprintf(free_name, sizeof free_name, "%.*sCopy #%d of %s", folder, target, n, target + folder);
    }
    return rename(source, free_name);
}

int SHFileOperation(SHFILEOPSTRUCT *op)
{
    char source[PATH_MAX], target[PATH_MAX * 2], folder[PATH_MAX];
    const wchar16 *from = op->pFrom, *to = op->pTo;
    int failed = 0, each = op->fFlags & FOF_MULTIDESTFILES;

    if (op->wFunc != FO_MOVE || (each && count_items(to) != count_items(from)))
        return 1;
    if (!each) next_item(op->pTo, folder, sizeof folder);
    while (from && *from) {
        from = next_item(from, source, sizeof source);
        if (!each) {
            const char *slash = strrchr(source, '/');
            snprintf(target, sizeof target, "%s/%s", folder, slash ? slash + 1 : source);
        } else {
            to = next_item(to, target, sizeof target);
        }
        if (move_item(source, target, op->fFlags) != 0) failed = 1;
    }
    op->fAnyOperationsAborted = failed;
    return failed;
}
