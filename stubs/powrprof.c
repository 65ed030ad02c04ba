/*
 * Stand-in for Windows' powrprof.dll (power schemes), built as libpowrprof.so.
 * Power schemes 0 to 5, each with its MACHINE_PROCESSOR_POWER_POLICY; scheme 0 is active at first,
 * and every scheme's AC and DC DynamicThrottle is PO_THROTTLE_ADAPTIVE. The schemes are kept in
 * the file $HOME/.powrprof, so that a later start reads what an earlier one wrote.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SCHEME_COUNT 6
#define POLICY_SIZE 156		/* sizeof(MACHINE_PROCESSOR_POWER_POLICY) */
#define AC_DYNAMIC_THROTTLE 8	/* ProcessorPolicyAc.DynamicThrottle */
#define DC_DYNAMIC_THROTTLE 84	/* ProcessorPolicyDc.DynamicThrottle */
#define PO_THROTTLE_ADAPTIVE 3

typedef unsigned char BOOLEAN;

static struct
{
	unsigned int active;
	unsigned char policy[SCHEME_COUNT][POLICY_SIZE];
} schemes;

static const char *store_path(void)
{
	static char path[4096];
	const char *home = getenv("HOME");
	snprintf(path, sizeof path, "%s/.powrprof", home ? home : "/tmp");
	return path;
}

static void load(void)
{
	FILE *f = fopen(store_path(), "rb");
	int read = f && fread(&schemes, sizeof schemes, 1, f) == 1;
	if (f)
		fclose(f);
	if (read)
		return;
	memset(&schemes, 0, sizeof schemes);
	for (int i = 0; i < SCHEME_COUNT; i++)
		schemes.policy[i][AC_DYNAMIC_THROTTLE] = schemes.policy[i][DC_DYNAMIC_THROTTLE] = PO_THROTTLE_ADAPTIVE;
}

static BOOLEAN save(void)
{
	FILE *f = fopen(store_path(), "wb");
	if (!f)
		return 0;
	int written = fwrite(&schemes, sizeof schemes, 1, f) == 1;
	return fclose(f) == 0 && written;
}

BOOLEAN GetActivePwrScheme(unsigned int *puiID)
{
	load();
	*puiID = schemes.active;
	return 1;
}

BOOLEAN ReadProcessorPwrScheme(unsigned int uiID, unsigned char *pMachineProcessorPowerPolicy)
{
	load();
	if (uiID >= SCHEME_COUNT)
		return 0;
	memcpy(pMachineProcessorPowerPolicy, schemes.policy[uiID], POLICY_SIZE);
	return 1;
}

BOOLEAN WriteProcessorPwrScheme(unsigned int uiID, const unsigned char *pMachineProcessorPowerPolicy)
{
	load();
	if (uiID >= SCHEME_COUNT)
		return 0;
	memcpy(schemes.policy[uiID], pMachineProcessorPowerPolicy, POLICY_SIZE);
	return save();
}

BOOLEAN SetActivePwrScheme(unsigned int uiID, void *lpGlobalPowerPolicy, void *lpPowerPolicy)
{
	load();
	if (uiID >= SCHEME_COUNT)
		return 0;
	schemes.active = uiID;
	return save();
}
