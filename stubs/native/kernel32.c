/*
 * Stand-in for the kernel32.dll functions the code calls through DllImport on Windows:
 * GetPrivateProfileString (044 Config reads updater.ini) and RtlMoveMemory (005 CopyMemory), which
 * do the real work, and SetLocalTime (036 GetWebTime), which sets nothing.
 * Mapped by <dllmap> (stubs/native/native.targets).
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static int copy_out(const char *value, char *ret, int size)
{
    int n;
    if (size <= 0) return 0;
    n = (int)strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    return n;
}

/* Looks up key in [section] of an INI file (names compared without case, values trimmed and
   stripped of one pair of surrounding quotes); gives def when the file, section or key is missing.
   Returns the number of characters copied, without the terminating zero. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size,
                            const char *path)
{
    char line[4096], *s, *eq, *v;
    int in_section = 0;
    size_t n;
    FILE *f = path ? fopen(path, "r") : NULL;
    if (f && section && key) {
        while (fgets(line, sizeof line, f)) {
            s = line;
            if ((unsigned char)s[0] == 0xEF && (unsigned char)s[1] == 0xBB && (unsigned char)s[2] == 0xBF) s += 3;
            s = trim(s);
            if (*s == ';' || *s == '#' || *s == 0) continue;
            if (*s == '[') {
                char *end = strchr(s, ']');
                if (end) *end = 0;
                in_section = strcasecmp(trim(s + 1), section) == 0;
                continue;
            }
            if (!in_section || !(eq = strchr(s, '='))) continue;
            *eq = 0;
            if (strcasecmp(trim(s), key) != 0) continue;
            v = trim(eq + 1);
            n = strlen(v);
            if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v[n - 1] = 0; v++; }
            fclose(f);
            return copy_out(v, ret, size);
        }
    }
    if (f) fclose(f);
    return copy_out(def ? def : "", ret, size);
}

void RtlMoveMemory(void *dst, const void *src, int len)
{
    if (len > 0) memmove(dst, src, (size_t)len);
}

/* A station's try does not set this machine's clock: SetLocalTime fails (FALSE), as it does on
   Windows for a process without the right to change the time. 036 logs and goes on either way. */
int SetLocalTime(const void *time)
{
    (void)time;
    return 0;
}
