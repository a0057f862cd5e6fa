/* Stand-in for the directory search of Microsoft's C runtime, over POSIX glob. It fills only
   the file name, without its folder. */
#include <glob.h>
#include <string.h>

typedef struct { char name[260]; } _finddata_t;

static struct { glob_t found; size_t next; } searches[8];
static int used;

int _findnext(int handle, _finddata_t *data) {
    if (handle < 0 || searches[handle].next >= searches[handle].found.gl_pathc) return -1;
    const char *path = searches[handle].found.gl_pathv[searches[handle].next++], *slash = strrchr(path, '/');
    strncpy(data->name, slash ? slash + 1 : path, 259);
    return 0;
}

int _findclose(int handle) {
    if (handle < 0) return -1;
    globfree(&searches[handle].found);
    return 0;
}

int _findfirst(const char *pattern, _finddata_t *data) {
    int handle = used++ % 8;
    if (glob(pattern, 0, NULL, &searches[handle].found) != 0) return -1;
    searches[handle].next = 0;
    return _findnext(handle, data) == 0 ? handle : -1;
}
