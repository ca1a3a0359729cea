/* Stand-in for the archiver library cab32.dll (CabGetVersion, CabGetRunning, CabCheckArchive, Cab) and for
 * kernel32's SearchPath, as src/EVNEVIO/PartyMaker.Scenarios.cs imports them for the compressed scenarios of
 * ScenarioSearchDlg (ANSI strings; the StringBuilder output of Cab is a char buffer of the given size).
 * The work is handed on to Debian's cabextract. Cab knows the command the editor gives,
 * -x -i "archive" "folder\" pattern: extract keeping the archive's folders, no progress window. Names
 * stored by Windows in its code page are read as CP932. Backslashes in paths are taken as slashes.
 * Built to libcab32.so by src/EVNEVIO.csproj and mapped from cab32.dll and kernel32.dll by src/app.config. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <unistd.h>

static int running;

/* Runs cabextract; what it prints goes to out (size bytes with the closing NUL, out may be NULL).
 * Returns its exit status, -1 when it could not run. */
static int cabextract(char *const argv[], char *out, unsigned size)
{
	int fd[2], status;
	unsigned n = 0;
	char buf[4096];
	ssize_t got;
	if (pipe(fd) != 0) return -1;
	pid_t pid = fork();
	if (pid == 0) {
		dup2(fd[1], 1);
		dup2(fd[1], 2);
		close(fd[0]);
		close(fd[1]);
		execvp("cabextract", argv);
		_exit(127);
	}
	close(fd[1]);
	while ((got = read(fd[0], buf, sizeof buf)) > 0)
		for (ssize_t i = 0; i < got; i++)
			if (out != NULL && n + 1 < size) out[n++] = buf[i];
	if (out != NULL && size > 0) out[n] = 0;
	close(fd[0]);
	if (pid < 0 || waitpid(pid, &status, 0) != pid || !WIFEXITED(status)) return -1;
	return WEXITSTATUS(status) == 127 ? -1 : WEXITSTATUS(status);
}

static char *slashes(char *path)
{
	for (char *p = path; *p; p++)
		if (*p == '\\') *p = '/';
	return path;
}

/* Finds only this library, under the archiver's name, and only when cabextract is there to do its work. */
unsigned SearchPath(const char *path, const char *file, const char *ext, unsigned len, char *buf, char **part)
{
	char *const version[] = { "cabextract", "--version", NULL };
	Dl_info self;
	if (file == NULL || strcasecmp(file, "cab32.dll") != 0 || cabextract(version, NULL, 0) != 0
		|| !dladdr((void *)SearchPath, &self)) return 0;
	size_t n = strlen(self.dli_fname);
	if (buf == NULL || len <= n) return n + 1;
	strcpy(buf, self.dli_fname);
	if (part != NULL) *part = strrchr(buf, '/') + 1;
	return n;
}

/* The editor only checks that the library answers. */
unsigned short CabGetVersion(void) { return 100; }

int CabGetRunning(void) { return running; }

int CabCheckArchive(const char *archive, int mode)
{
	char file[4096];
	strncpy(file, archive, sizeof file - 1);
	file[sizeof file - 1] = 0;
	char *const test[] = { "cabextract", "-q", "-t", slashes(file), NULL };
	return cabextract(test, NULL, 0) == 0;
}

/* 0 when done, else nonzero; cabextract's messages go to output. */
int Cab(void *hwnd, const char *cmdLine, char *output, unsigned size)
{
	char line[8192], *args[16], *argv[40] = { "cabextract", "-q", "-e", "CP932", "-d" };
	int n = 0, a = 6, extract = 0;
	strncpy(line, cmdLine, sizeof line - 1);
	line[sizeof line - 1] = 0;
	for (char *p = line; *p; ) {
		char *start = p, *q = p;
		int quoted = 0;
		for (; *p && (quoted || *p != ' '); p++)
			if (*p == '"') quoted = !quoted;
			else *q++ = *p;
		if (*p) p++;
		*q = 0;
		if (strcmp(start, "-x") == 0) extract = 1;
		else if (*start != '-' && *start != 0 && n < 16) args[n++] = slashes(start);
	}
	if (!extract || n < 2) return 1;
	argv[5] = args[1];
	for (int i = 2; i < n; i++) {
		argv[a++] = "-F";
		argv[a++] = args[i];
	}
	argv[a++] = args[0];
	argv[a] = NULL;
	running = 1;
	int status = cabextract(argv, output, size);
	running = 0;
	return status != 0;
}
