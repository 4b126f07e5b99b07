/* Stand-in for FilterGraphControl.dll (CommonCtrlLib's CallFilterGraphControl): FGC_GetMediaInfo really
 * reads an AVI's headers: width, height and frame count from 'avih', the frame period from the
 * video stream's 'strh' (scale/rate; else avih's microseconds per frame), the duration from the
 * strh's length, scale and rate. Times are in 100 ns.
 * 0 is success, -1 a file that is missing or not an AVI. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "../CallUnManagedLib/dtc_file.h"

static uint32_t rd32(const uint8_t *p) { return p[0] | (p[1] << 8) | (p[2] << 16) | ((uint32_t)p[3] << 24); }

int FGC_GetMediaInfo(const uint16_t *file, int *width, int *height, int64_t *duration, int64_t *avgTimePerFrame)
{
    char *path = dtc_path(file);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f) return -1;
    uint8_t buf[65536];
    size_t len = fread(buf, 1, sizeof buf, f);
    fclose(f);
    if (len < 12 || memcmp(buf, "RIFF", 4) != 0 || memcmp(buf + 8, "AVI ", 4) != 0) return -1;

    uint32_t usPerFrame = 0, frames = 0, w = 0, h = 0, scale = 0, rate = 0, length = 0;
    int haveAvih = 0, haveVids = 0;
    /* Walks the chunks, descending into LIST hdrl/strl, up to 'movi'. */
    size_t p = 12;
    while (p + 8 <= len)
    {
        uint32_t size = rd32(buf + p + 4);
        if (memcmp(buf + p, "LIST", 4) == 0)
        {
            if (p + 12 <= len && memcmp(buf + p + 8, "movi", 4) == 0) break;
            p += 12;
            continue;
        }
        if (memcmp(buf + p, "avih", 4) == 0 && p + 8 + 40 <= len)
        {
            usPerFrame = rd32(buf + p + 8);
            frames = rd32(buf + p + 8 + 16);
            w = rd32(buf + p + 8 + 32);
            h = rd32(buf + p + 8 + 36);
            haveAvih = 1;
        }
        else if (memcmp(buf + p, "strh", 4) == 0 && p + 8 + 36 <= len && !haveVids && memcmp(buf + p + 8, "vids", 4) == 0)
        {
            scale = rd32(buf + p + 8 + 20);
            rate = rd32(buf + p + 8 + 24);
            length = rd32(buf + p + 8 + 32);
            haveVids = 1;
        }
        p += 8 + size + (size & 1);
    }
    if (!haveAvih) return -1;
    int64_t avg = (scale && rate) ? (int64_t)(10000000.0 * scale / rate) : (int64_t)usPerFrame * 10;
    uint32_t count = (haveVids && length) ? length : frames;
    *width = (int)w;
    *height = (int)h;
    *avgTimePerFrame = avg;
    /* The stream's own length: count * scale / rate seconds, to the nearest 100 ns */
    *duration = (scale && rate) ? (int64_t)(((unsigned __int128)count * scale * 10000000 + rate / 2) / rate) : avg * count;
    return 0;
}
