/* Stand-in for the Windows API entry points that the program reaches under mono (see the
 * DicomExport .config dllmap): kernel32 GetPrivateProfileString / WritePrivateProfileStringA,
 * which read and write the INI file for real, and user32 SetProcessDPIAware.
 * Mono hands the strings over as UTF-8 char*. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

static char *read_file(const char *path)
{
    struct stat info;
    FILE *f = stat(path, &info) == 0 && S_ISREG(info.st_mode) ? fopen(path, "rb") : NULL;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(n + 1);
    text[fread(text, 1, n, f)] = 0;
    fclose(f);
    return text;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s))
        s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = 0;
    return s;
}

/* Splits one line: returns 1 for "[name]" (name set), 2 for "key=value" (name and value set),
 * 0 for anything else. The line is changed in place. */
static int parse_line(char *line, char **name, char **value)
{
    char *s = trim(line), *mark;
    if (*s == '[' && (mark = strchr(s, ']'))) {
        *mark = 0;
        *name = trim(s + 1);
        return 1;
    }
    if (*s != ';' && (mark = strchr(s, '='))) {
        *mark = 0;
        *name = trim(s);
        *value = trim(mark + 1);
        return 2;
    }
    return 0;
}

/* Copies the value of key in section into result (at most size - 1 bytes), or defaultValue
 * when the file, section or key is missing; returns the number of bytes copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *defaultValue,
                            char *result, int size, const char *fileName)
{
    char *text = read_file(fileName), *name, *value, *line, *save;
    const char *found = defaultValue ? defaultValue : "";
    int inSection = 0;
    for (line = text && section && key ? strtok_r(text, "\n", &save) : NULL; line;
         line = strtok_r(NULL, "\n", &save)) {
        int kind = parse_line(line, &name, &value);
        if (kind == 1)
            inSection = strcasecmp(name, section) == 0;
        else if (kind == 2 && inSection && strcasecmp(name, key) == 0) {
            found = value;
            break;
        }
    }
    int n = 0;
    if (size > 0) {
        n = strlen(found);
        if (n > size - 1)
            n = size - 1;
        memcpy(result, found, n);
        result[n] = 0;
    }
    free(text);
    return n;
}

/* Sets key in section to value, adding the section and key when missing; a NULL value
 * deletes the key. Returns nonzero on success. */
int WritePrivateProfileStringA(const char *section, const char *key, const char *value,
                               const char *fileName)
{
    if (!section || !key)
        return 0;
    char *text = read_file(fileName), *output = NULL, *name, *oldValue;
    if (!text && !value)
        return 1;
    size_t outputLength;
    FILE *out = open_memstream(&output, &outputLength);
    int inSection = 0, done = 0;
    char *p = text ? text : "";
    while (*p) {
        char *newline = strchr(p, '\n');
        size_t length = newline ? (size_t)(newline - p + 1) : strlen(p);
        char *line = strndup(p, length);
        int kind = parse_line(line, &name, &oldValue);
        int keep = 1;
        if (kind == 1) {
            if (inSection && !done && value) {
                fprintf(out, "%s=%s\n", key, value);
                done = 1;
            }
            inSection = strcasecmp(name, section) == 0;
        } else if (kind == 2 && inSection && !done && strcasecmp(name, key) == 0) {
            if (value)
                fprintf(out, "%s=%s\n", key, value);
            done = 1;
            keep = 0;
        }
        free(line);
        if (keep) {
            fwrite(p, 1, length, out);
            if (!newline)
                fputc('\n', out);
        }
        p += length;
    }
    if (!done && value) {
        if (!inSection)
            fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    free(text);
    FILE *f = fopen(fileName, "wb");
    int ok = f && fwrite(output, 1, outputLength, f) == outputLength;
    if (f)
        ok = fclose(f) == 0 && ok;
    free(output);
    return ok;
}

int SetProcessDPIAware(void)
{
    return 1;
}
