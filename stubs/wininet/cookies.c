/*
 * Stand-in for wininet.dll's InternetGetCookieEx, the Windows call through which FormMain reads
 * Internet Explorer's cookies. It answers from the cookie store of this program run that the
 * browser stand-ins keep (CookieStore.cs beside this file): /tmp/iecookies-<pid>, one cookie a
 * line as "domain<TAB>name=value". App.config maps wininet.dll to this library.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* Nonzero when a cookie of domain goes to host: the host itself or one under it. */
static int domain_matches(const char *host, const char *domain)
{
    size_t h = strlen(host), d = strlen(domain);
    return strcmp(host, domain) == 0 || (h > d && host[h - d - 1] == '.' && strcmp(host + h - d, domain) == 0);
}

/*
 * Writes the "name=value; ..." pairs of the cookies for the URL's host into data, whose length
 * *size gives in characters, and sets *size to the length written. Returns 0 when the host has
 * no cookie, or when they do not fit (then *size is the length needed). The program asks for
 * every cookie of the host, so the cookie name is not used; nor are the flags: the store holds
 * HttpOnly cookies as well.
 */
int InternetGetCookieEx(const char *url, const char *name, char *data, unsigned int *size, int flags, void *reserved)
{
    char host[256], path[4096], line[4096], found[8192] = "";
    const char *start = strstr(url, "://");
    size_t length = 0;
    FILE *store;

    start = start ? start + 3 : url;
    snprintf(host, sizeof host, "%.*s", (int)strcspn(start, "/:?#"), start);
    snprintf(path, sizeof path, "/tmp/iecookies-%d", (int)getpid());
    store = fopen(path, "r");
    if (store == NULL)
        return 0;
    while (fgets(line, sizeof line, store) != NULL) {
        char *tab = strchr(line, '\t');
        if (tab == NULL)
            continue;
        *tab = '\0';
        tab[strcspn(tab + 1, "\r\n") + 1] = '\0';
        if (domain_matches(host, line))
            length += snprintf(found + length, sizeof found - length, "%s%s", length ? "; " : "", tab + 1);
        if (length >= sizeof found)
            length = sizeof found - 1;
    }
    fclose(store);
    if (length == 0)
        return 0;
    if (length + 1 > *size) {
        *size = length + 1;
        return 0;
    }
    memcpy(data, found, length + 1);
    *size = length;
    return 1;
}
