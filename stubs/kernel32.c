/*
 * Stand-in for Windows' kernel32.dll, built as libkernel32.so and reached through the dllmap in
 * src/App.config: only GetSystemDefaultLCID, from the locale in the environment.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

uint32_t GetSystemDefaultLCID(void)
{
    const char *locale = getenv("LC_ALL");
    if (!locale || !*locale)
        locale = getenv("LANG");
    /* fr-FR for a French locale, en-US for every other one */
    if (locale && strncmp(locale, "fr", 2) == 0)
        return 0x040C;
    return 0x0409;
}
