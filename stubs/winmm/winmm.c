/* Stand-in for the Windows sound library winmm.dll, as src/EVNEVIO/MultiMedia.cs imports it
 * (no CharSet, no EntryPoint: plain names, ANSI strings). It plays nothing: every call succeeds,
 * the wave volume set is the one read back, and the one MCI alias (my_sound) keeps its mode and
 * volume so that "status" answers as a device would. Built to libwinmm.so by src/EVNEVIO.csproj
 * and mapped from winmm.dll by src/app.config. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_KEYWORD 258
#define MCIERR_DUPLICATE_ALIAS 289

static unsigned int wave_volume = 0xFFFFFFFFu;
static char alias[64];
static const char *mode = "stopped";
static int mci_volume = 100;

int PlaySound(const char *sound, void *module, int flags) { return 1; }

int waveOutSetVolume(int device, unsigned int volume) { wave_volume = volume; return MMSYSERR_NOERROR; }

int waveOutGetVolume(int device, unsigned int *volume) { *volume = wave_volume; return MMSYSERR_NOERROR; }

int midiOutSetVolume(void *handle, unsigned int volume) { return MMSYSERR_NOERROR; }

static int answer(char *ret, int len, const char *text)
{
	if (ret != NULL && len > 0) snprintf(ret, len, "%s", text);
	return 0;
}

/* "open <file> alias <name> ...", then "<verb> <name> ..." for play, stop, close, setaudio and
 * status mode or volume; a second open before close fails, as with MCI. */
int mciSendString(const char *command, char *ret, int len, void *callback)
{
	char verb[32] = "", name[64] = "", what[32] = "", num[16];
	const char *p;
	answer(ret, len, "");
	if (command == NULL || sscanf(command, "%31s %63s %31s", verb, name, what) < 2) return MCIERR_UNRECOGNIZED_KEYWORD;
	if (strcmp(verb, "open") == 0) {
		if (alias[0] != '\0') return MCIERR_DUPLICATE_ALIAS;
		if ((p = strstr(command, " alias ")) == NULL || sscanf(p + 7, "%63s", alias) != 1) return 0;
		mode = "stopped";
		mci_volume = 100;
		return 0;
	}
	if (alias[0] == '\0' || strcmp(name, alias) != 0) return MCIERR_INVALID_DEVICE_NAME;
	if (strcmp(verb, "close") == 0) alias[0] = '\0';
	else if (strcmp(verb, "play") == 0) mode = "playing";
	else if (strcmp(verb, "stop") == 0) mode = "stopped";
	else if (strcmp(verb, "setaudio") == 0 && (p = strstr(command, "volume to ")) != NULL) mci_volume = atoi(p + 10);
	else if (strcmp(verb, "status") == 0) {
		if (strcmp(what, "mode") == 0) return answer(ret, len, mode);
		if (strcmp(what, "volume") == 0) { snprintf(num, sizeof num, "%d", mci_volume); return answer(ret, len, num); }
		return MCIERR_UNRECOGNIZED_KEYWORD;
	}
	return 0;
}
