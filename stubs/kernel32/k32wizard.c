/* Stand-in for the Windows host's kernel32.dll as the support wizard (004) calls it under Mono,
   reached through the dllmap in BELNELIXSupportWizard.exe.config:
   GetPrivateProfileString / WritePrivateProfileString read and write "[section]" / "key=value"
   INI files (Ansi strings), GlobalMemoryStatusEx fills the program's MEMORYSTATUSEX from sysinfo(). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/sysinfo.h>

typedef struct {
    unsigned int dwLength, dwMemoryLoad;
    unsigned long long ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile,
        ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
} MEMORYSTATUSEX;

int GlobalMemoryStatusEx(MEMORYSTATUSEX *m)
{
    struct sysinfo s;
    if (sysinfo(&s) != 0) return 0;
    unsigned long long unit = s.mem_unit;
    m->ullTotalPhys = s.totalram * unit;
    m->ullAvailPhys = (s.freeram + s.bufferram) * unit;
    m->ullTotalPageFile = (s.totalram + s.totalswap) * unit;
    m->ullAvailPageFile = (s.freeram + s.freeswap) * unit;
    m->ullTotalVirtual = m->ullTotalPageFile;
    m->ullAvailVirtual = m->ullAvailPageFile;
    m->ullAvailExtendedVirtual = 0;
    m->dwMemoryLoad = m->ullTotalPhys ? (unsigned int)(100 - m->ullAvailPhys * 100 / m->ullTotalPhys) : 0;
    return 1;
}

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t') s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == '\n' || e[-1] == '\r' || e[-1] == ' ' || e[-1] == '\t')) *--e = 0;
    return s;
}

/* Finds key in section; copies its value to out. Returns 1 when found. */
static int find(const char *section, const char *key, const char *path, char *out, size_t size)
{
    char line[4096], *p, *eq;
    int in = 0, found = 0;
    FILE *f = fopen(path, "r");
    if (!f) return 0;
    while (!found && fgets(line, sizeof line, f)) {
        p = trim(line);
        if (*p == '[') {
            char *end = strchr(p, ']');
            if (end) *end = 0;
            in = strcasecmp(trim(p + 1), section) == 0;
        } else if (in && (eq = strchr(p, '=')) != NULL) {
            *eq = 0;
            if (strcasecmp(trim(p), key) == 0) {
                snprintf(out, size, "%s", trim(eq + 1));
                found = 1;
            }
        }
    }
    fclose(f);
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *result, int size, const char *path)
{
    char value[4096];
    if (size <= 0) return 0;
    if (!section || !key || !find(section, key, path, value, sizeof value))
        snprintf(value, sizeof value, "%s", def ? def : "");
    snprintf(result, size, "%s", value);
    return (int)strlen(result);
}

/* Rewrites the file with key=value set in section (added when missing); a NULL value removes
   the key, a NULL key removes the section. */
long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char line[4096], copy[4096], *p, *eq;
    char *text = NULL;
    size_t len = 0;
    int in = 0, done = 0;
    FILE *f = fopen(path, "r");
    FILE *out = open_memstream(&text, &len);
    if (!section || !out) return 0;
    if (f) {
        while (fgets(line, sizeof line, f)) {
            snprintf(copy, sizeof copy, "%s", line);
            p = trim(copy);
            if (*p == '[') {
                if (in && !done && key && value) { fprintf(out, "%s=%s\n", key, value); done = 1; }
                char *end = strchr(p, ']');
                if (end) *end = 0;
                in = strcasecmp(trim(p + 1), section) == 0;
                if (in && !key) continue;
            } else if (in) {
                if (!key) continue;
                if ((eq = strchr(p, '=')) != NULL) {
                    *eq = 0;
                    if (strcasecmp(trim(p), key) == 0) {
                        if (value && !done) fprintf(out, "%s=%s\n", key, value);
                        done = 1;
                        continue;
                    }
                }
            }
            fputs(line, out);
            if (line[strlen(line) - 1] != '\n') fputc('\n', out);
        }
        fclose(f);
    }
    if (!done && key && value) {
        if (!in) fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    f = fopen(path, "w");
    if (!f) { free(text); return 0; }
    fwrite(text, 1, len, f);
    fclose(f);
    free(text);
    return 1;
}
