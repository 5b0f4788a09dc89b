/*
 * Stand-in for Windows' print spooler (winspool.drv), built as libwinspool.so and reached
 * through the dllmap in src/App.config: only EnumPrintersW at level 2, listing this machine's
 * CUPS destinations: name as pPrinterName, the device-uri option as pPortName and the
 * printer-info option (the queue's description) as pDriverName; every other field is empty.
 */
#include <cups/cups.h>
#include <stdint.h>
#include <string.h>

typedef struct {
    uint16_t *pServerName;
    uint16_t *pPrinterName;
    uint16_t *pShareName;
    uint16_t *pPortName;
    uint16_t *pDriverName;
    uint16_t *pComment;
    uint16_t *pLocation;
    void *pDevMode;
    uint16_t *pSepFile;
    uint16_t *pPrintProcessor;
    uint16_t *pDatatype;
    uint16_t *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes;
    uint32_t Priority;
    uint32_t DefaultPriority;
    uint32_t StartTime;
    uint32_t UntilTime;
    uint32_t Status;
    uint32_t cJobs;
    uint32_t AveragePPM;
} PRINTER_INFO_2W;

/* Bytes of the UTF-16 copy of an ASCII/UTF-8 text, with its terminator. */
static size_t text_size(const char *text)
{
    return (strlen(text ? text : "") + 1) * sizeof(uint16_t);
}

static uint16_t *store_text(const char *text, uint8_t **next)
{
    uint16_t *out = (uint16_t *)*next;
    size_t i = 0;
    for (; text && text[i]; i++)
        out[i] = (uint8_t)text[i];
    out[i] = 0;
    *next += (i + 1) * sizeof(uint16_t);
    return out;
}

int EnumPrintersW(uint32_t flags, const uint16_t *name, uint32_t level, uint8_t *pPrinterEnum,
                  uint32_t cbBuf, uint32_t *pcbNeeded, uint32_t *pcReturned)
{
    cups_dest_t *dests;
    int count, i;
    size_t needed;
    uint8_t *next;
    (void)flags;
    (void)name;
    *pcReturned = 0;
    if (level != 2)
        return 0;
    count = cupsGetDests(&dests);
    needed = count * sizeof(PRINTER_INFO_2W);
    for (i = 0; i < count; i++) {
        needed += text_size(dests[i].name);
        needed += text_size(cupsGetOption("device-uri", dests[i].num_options, dests[i].options));
        needed += text_size(cupsGetOption("printer-info", dests[i].num_options, dests[i].options));
    }
    *pcbNeeded = (uint32_t)needed;
    if (!pPrinterEnum || cbBuf < needed) {
        cupsFreeDests(count, dests);
        return 0;
    }
    memset(pPrinterEnum, 0, count * sizeof(PRINTER_INFO_2W));
    next = pPrinterEnum + count * sizeof(PRINTER_INFO_2W);
    for (i = 0; i < count; i++) {
        PRINTER_INFO_2W *info = (PRINTER_INFO_2W *)pPrinterEnum + i;
        info->pPrinterName = store_text(dests[i].name, &next);
        info->pPortName = store_text(cupsGetOption("device-uri", dests[i].num_options, dests[i].options), &next);
        info->pDriverName = store_text(cupsGetOption("printer-info", dests[i].num_options, dests[i].options), &next);
    }
    *pcReturned = (uint32_t)count;
    cupsFreeDests(count, dests);
    return 1;
}
