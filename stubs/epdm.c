/*
 * Stand-in for the printer driver's manager DLL (EPDM.dll), built as libEPDM.so.
 * It manages the stand-in printers that exist only on this machine: the file named by the
 * environment variable EPDM_PRINTERS, one printer a line,
 *   name|model|level|labelWid|labelHig|mediaType|quality
 * (label size in 0.1 mm, '#' starts a comment). Codes are those of EPDMErrorCode.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define EPDM_ERR_NORMAL 0
#define EPDM_ERR_PARAM (-2)
#define EPDM_ERR_NOTSUPPORT (-3)
#define EPDM_ERR_OPENPRT (-6)

#define EPDM_CMD_MEDIALAYOUTW 503
#define EPDM_CMD_STRINGW 214
#define EPDM_STRING_MEDIATYPE 17

typedef struct {
    int16_t LabelWid;
    int16_t LabelHig;
    int32_t MediaType;
    int32_t PrintQuality;
} MEDIALAYOUTPACKET;

typedef struct {
    int32_t id;
    int32_t value;
    uint16_t media[64];
} USERSTRINGPACKET;

static int is_open = 0;
static int open_level;
static MEDIALAYOUTPACKET open_layout;

static const struct { int id; const char *name; } media_names[] = {
    { 2000, "Plain media" }, { 2001, "Plain media label" }, { 2007, "Synthetic media label" },
    { 2002, "Fine media" }, { 2003, "Fine media label" }, { 2009, "PET Film" },
    { 2008, "Synthetic media" }, { 2010, "Wrist Band" }, { 2011, "Wrist Band type 2" },
    { 2012, "Glossy label" },
};

/* UTF-16 to UTF-8 (the printer names here are plain text; other characters become '?'). */
static void utf16_to_char(const uint16_t *src, char *dst, size_t size)
{
    size_t n = 0;
    for (; src && *src && n + 1 < size; src++)
        dst[n++] = (*src < 0x80) ? (char)*src : '?';
    dst[n] = '\0';
}

int EPDM_OpenW(const uint16_t *devName, const uint16_t *portName)
{
    char name[256], line[1024];
    const char *path = getenv("EPDM_PRINTERS");
    FILE *file;
    (void)portName;
    is_open = 0;
    utf16_to_char(devName, name, sizeof name);
    if (!path || !(file = fopen(path, "r")))
        return EPDM_ERR_OPENPRT;
    while (fgets(line, sizeof line, file)) {
        char lineName[256], model[256];
        int level, wid, hig, media, quality;
        char *comment = strchr(line, '#');
        if (comment)
            *comment = '\0';
        if (sscanf(line, " %255[^|]|%255[^|]|%d|%d|%d|%d|%d", lineName, model, &level, &wid, &hig, &media, &quality) == 7
            && strcmp(lineName, name) == 0) {
            open_level = level;
            open_layout.LabelWid = (int16_t)wid;
            open_layout.LabelHig = (int16_t)hig;
            open_layout.MediaType = media;
            open_layout.PrintQuality = quality;
            is_open = 1;
            break;
        }
    }
    fclose(file);
    return is_open ? EPDM_ERR_NORMAL : EPDM_ERR_OPENPRT;
}

int EPDM_Close(void)
{
    if (!is_open)
        return EPDM_ERR_OPENPRT;
    is_open = 0;
    return EPDM_ERR_NORMAL;
}

int EPDM_GetCommandLevel(int command, int *level)
{
    if (!is_open)
        return EPDM_ERR_OPENPRT;
    if (command != EPDM_CMD_MEDIALAYOUTW)
        return EPDM_ERR_NOTSUPPORT;
    *level = open_level;
    return EPDM_ERR_NORMAL;
}

int EPDM_GetDataW(int command, int level, int openType, void *packet, int size)
{
    (void)openType;
    if (!is_open)
        return EPDM_ERR_OPENPRT;
    if (command == EPDM_CMD_MEDIALAYOUTW) {
        if (level < 1 || level > open_level)
            return EPDM_ERR_NOTSUPPORT;
        if (!packet || size < (int)sizeof(MEDIALAYOUTPACKET))
            return EPDM_ERR_PARAM;
        memcpy(packet, &open_layout, sizeof open_layout);
        return EPDM_ERR_NORMAL;
    }
    if (command == EPDM_CMD_STRINGW) {
        USERSTRINGPACKET *string = packet;
        size_t i, j;
        if (!packet || size < (int)sizeof(USERSTRINGPACKET))
            return EPDM_ERR_PARAM;
        if (string->id != EPDM_STRING_MEDIATYPE)
            return EPDM_ERR_NOTSUPPORT;
        for (i = 0; i < sizeof media_names / sizeof media_names[0]; i++) {
            if (media_names[i].id == string->value) {
                for (j = 0; media_names[i].name[j]; j++)
                    string->media[j] = (uint16_t)media_names[i].name[j];
                string->media[j] = 0;
                return EPDM_ERR_NORMAL;
            }
        }
        return EPDM_ERR_PARAM;
    }
    return EPDM_ERR_NOTSUPPORT;
}
