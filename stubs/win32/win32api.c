/*
 * Stand-in for the Windows API functions imported by src/Win32Api.cs (KERNEL32.DLL INI functions,
 * USER32.DLL ShowWindow / SetForegroundWindow / WinHelp) when the program runs under Mono.
 * app.config (SELNEFEN.exe.config beside the executable) maps both DLLs to this library (libwin32api.so).
 * INI: sections and keys match without case; lines are "key=value"; other lines are kept.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define LINE_MAX_LEN	4096

/* StartupPath + "\" + name: Windows separators become '/' */
static FILE *open_ini(const char *file, const char *mode)
{
	char path[4096];
	size_t i;

	for (i = 0; file[i] != '\0' && i < sizeof(path) - 1; i++)
		path[i] = (file[i] == '\\') ? '/' : file[i];
	path[i] = '\0';
	return fopen(path, mode);
}

/* trims blanks and the line end in place */
static char *trim(char *s)
{
	char *e;

	while (isspace((unsigned char)*s))
		s++;
	e = s + strlen(s);
	while (e > s && isspace((unsigned char)e[-1]))
		*--e = '\0';
	return s;
}

/* "[name]" -> name (NULL when the line is no section header) */
static char *section_name(char *line)
{
	char *s = trim(line);
	char *e;

	if (*s != '[' || (e = strchr(s, ']')) == NULL)
		return NULL;
	*e = '\0';
	return trim(s + 1);
}

/* "key=value" with key matching: returns the value, else NULL */
static char *key_value(char *line, const char *key)
{
	char *eq = strchr(line, '=');

	if (eq == NULL)
		return NULL;
	*eq = '\0';
	if (strcasecmp(trim(line), key) != 0)
		return NULL;
	return trim(eq + 1);
}

int GetPrivateProfileString(const char *app, const char *key, const char *def,
	char *ret, unsigned int size, const char *file)
{
	char line[LINE_MAX_LEN];
	const char *val = (def != NULL) ? def : "";
	char *name;
	char *v;
	int in_sec = 0;
	size_t n;
	FILE *fp;

	if (size == 0)
		return 0;
	fp = open_ini(file, "r");
	if (fp != NULL) {
		while (fgets(line, sizeof(line), fp) != NULL) {
			if ((name = section_name(line)) != NULL) {
				in_sec = (strcasecmp(name, app) == 0);
			} else if (in_sec && (v = key_value(line, key)) != NULL) {
				val = v;
				break;
			}
		}
	}
	n = strlen(val);
	if (n > size - 1)
		n = size - 1;
	memmove(ret, val, n);
	ret[n] = '\0';
	if (fp != NULL)
		fclose(fp);
	return (int)n;
}

int GetPrivateProfileInt(const char *app, const char *key, int def, const char *file)
{
	char buf[32];

	/* an absent or empty value gives the default; otherwise leading sign and digits, as Windows */
	if (GetPrivateProfileString(app, key, "", buf, sizeof(buf), file) == 0)
		return def;
	return (int)strtol(buf, NULL, 10);
}

/* appends text to the growing buffer *pbuf */
static int append(char **pbuf, size_t *plen, size_t *pcap, const char *text)
{
	size_t add = strlen(text);
	char *p;

	if (*plen + add + 1 > *pcap) {
		*pcap = (*plen + add + 1) * 2;
		if ((p = realloc(*pbuf, *pcap)) == NULL)
			return 0;
		*pbuf = p;
	}
	memcpy(*pbuf + *plen, text, add + 1);
	*plen += add;
	return 1;
}

int WritePrivateProfileString(const char *app, const char *key, const char *str, const char *file)
{
	char line[LINE_MAX_LEN];
	char work[LINE_MAX_LEN];
	char entry[LINE_MAX_LEN];
	char *out = NULL;
	size_t len = 0;
	size_t cap = 0;
	size_t sec_end = 0;	/* end of the section's last non-blank line */
	int in_sec = 0;
	int found_sec = 0;
	int done = 0;
	int ok = 1;
	char *name;
	FILE *fp;

	snprintf(entry, sizeof(entry), "%s=%s\r\n", key, str);
	/* the key's line is replaced, every other line kept */
	fp = open_ini(file, "r");
	while (ok && fp != NULL && fgets(line, sizeof(line) - 2, fp) != NULL) {
		const char *keep = line;

		if (strchr(line, '\n') == NULL && feof(fp))
			strcat(line, "\r\n");
		strcpy(work, line);
		if ((name = section_name(work)) != NULL) {
			in_sec = (strcasecmp(name, app) == 0);
			found_sec |= in_sec;
		} else if (in_sec && !done && key_value(work, key) != NULL) {
			/* the key keeps the name written in the file */
			snprintf(entry, sizeof(entry), "%s=%s\r\n", trim(work), str);
			keep = entry;
			done = 1;
		}
		ok = append(&out, &len, &cap, keep);
		strcpy(work, line);
		if (in_sec && *trim(work) != '\0')
			sec_end = len;
	}
	if (fp != NULL)
		fclose(fp);
	if (ok && !done) {
		if (found_sec) {
			/* new key after the last line of its section */
			char *rest = strdup(out == NULL ? "" : out + sec_end);

			len = sec_end;
			ok = ok && rest != NULL && append(&out, &len, &cap, entry) && append(&out, &len, &cap, rest);
			free(rest);
		} else {
			/* new section at the end of the file */
			snprintf(work, sizeof(work), "[%s]\r\n", app);
			ok = ok && append(&out, &len, &cap, work) && append(&out, &len, &cap, entry);
		}
	}
	if (ok && (fp = open_ini(file, "wb")) != NULL) {
		ok = (fwrite(out, 1, len, fp) == len);
		ok = (fclose(fp) == 0) && ok;
	} else {
		ok = 0;
	}
	free(out);
	return ok;
}

/* There is no window to raise by handle: the window functions report success. */
int ShowWindow(void *hwnd, int cmd)
{
	return 1;
}

int SetForegroundWindow(void *hwnd)
{
	return 1;
}

int WinHelp(void *hwnd, const char *help, int cmd, long data)
{
	return 1;
}
