/*
 * Stand-in for the two Windows KERNEL32 calls that FormMain's IniFileHandler makes for
 * settings.ini: GetPrivateProfileString and WritePrivateProfileString. It reads and writes
 * real INI files ("[section]" lines and "key=value" lines). The path arrives in Windows form,
 * so every '\' is read as '/'. App.config maps KERNEL32.DLL to this library.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LINE_MAX_LEN 4096

static void unix_path(const char *in, char *out, size_t size)
{
    size_t i;
    for (i = 0; in[i] != '\0' && i + 1 < size; i++)
        out[i] = in[i] == '\\' ? '/' : in[i];
    out[i] = '\0';
}

static void chomp(char *line)
{
    size_t n = strlen(line);
    while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r'))
        line[--n] = '\0';
}

/* Nonzero when line is the header of the named section. */
static int is_section(const char *line, const char *section)
{
    size_t n = strlen(section);
    return line[0] == '[' && strncmp(line + 1, section, n) == 0 && line[n + 1] == ']';
}

/* The value part of "key=value" when line holds that key, else NULL. */
static const char *key_value(const char *line, const char *key)
{
    size_t n = strlen(key);
    if (strncmp(line, key, n) == 0 && line[n] == '=')
        return line + n + 1;
    return NULL;
}

static unsigned int copy_out(const char *value, char *ret, unsigned int size)
{
    size_t n = strlen(value);
    if (size == 0)
        return 0;
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, value, n);
    ret[n] = '\0';
    return (unsigned int)n;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char path[LINE_MAX_LEN], line[LINE_MAX_LEN];
    int in_section = 0;
    FILE *f;
    unix_path(file, path, sizeof path);
    f = fopen(path, "r");
    if (f != NULL)
    {
        while (fgets(line, sizeof line, f) != NULL)
        {
            const char *value;
            chomp(line);
            if (line[0] == '[')
                in_section = is_section(line, section);
            else if (in_section && (value = key_value(line, key)) != NULL)
            {
                unsigned int n = copy_out(value, ret, size);
                fclose(f);
                return n;
            }
        }
        fclose(f);
    }
    return copy_out(def != NULL ? def : "", ret, size);
}

unsigned int WritePrivateProfileString(const char *section, const char *key, const char *value,
                                       const char *file)
{
    char path[LINE_MAX_LEN], line[LINE_MAX_LEN];
    char *out = NULL;
    size_t out_len = 0;
    int in_section = 0, written = 0;
    FILE *f, *mem;
    unix_path(file, path, sizeof path);
    mem = open_memstream(&out, &out_len);
    if (mem == NULL)
        return 0;
    f = fopen(path, "r");
    if (f != NULL)
    {
        while (fgets(line, sizeof line, f) != NULL)
        {
            chomp(line);
            if (line[0] == '[')
            {
                if (in_section && !written)
                {
                    fprintf(mem, "%s=%s\n", key, value);
                    written = 1;
                }
                in_section = is_section(line, section);
            }
            else if (in_section && !written && key_value(line, key) != NULL)
            {
                fprintf(mem, "%s=%s\n", key, value);
                written = 1;
                continue;
            }
            fprintf(mem, "%s\n", line);
        }
        fclose(f);
    }
    if (!written)
    {
        if (!in_section)
            fprintf(mem, "[%s]\n", section);
        fprintf(mem, "%s=%s\n", key, value);
    }
    fclose(mem);
    f = fopen(path, "w");
    if (f == NULL)
    {
        free(out);
        return 0;
    }
    fwrite(out, 1, out_len, f);
    fclose(f);
    free(out);
    return 1;
}
