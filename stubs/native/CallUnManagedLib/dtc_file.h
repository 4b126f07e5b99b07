/* Stand-in part of CallUnManagedLib.dll (DTC scene-change and pulldown data; also included by the
 * PPMController stand-in, and by FilterGraphControl's for dtc_path): the two data files of a
 * source, as these stand-ins define them.
 *  .psc  "PSC1", u32 record count, u32 content-name length, UTF-16 content name, then one 16-byte
 *        record per frame as DTC_SceneChange_Record (u32 FrameNo, u16 FrameStructureType,
 *        u16 InversePulldownPattern, u32 DetectionPoint, u32 DivisionPointFlag).
 *  .pdp  the frame-info layout of CommonCtrlLib's Pulldown.cs: a 32-byte header ('P','D', u16 header size,
 *        u32 field order, u32 record size 32, u32 record count, u32 resolution, u32 increment,
 *        u64 reserved), then one 32-byte record per frame (u32 frame, u16 structure type,
 *        u16 picture mode 0 = I, 1-5 = AA,BB,BC,CD,DD, u32 frames of the record = 1, u32 second,
 *        u32 tick, u32 scale, u64 reserved).
 * Paths arrive as UTF-16 with backslashes; they are used as UTF-8 with slashes. */
#ifndef DTC_FILE_H
#define DTC_FILE_H
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct
{
    uint32_t FrameNo;
    uint16_t FrameStructureType;
    uint16_t InversePulldownPattern;
    uint32_t DetectionPoint;
    uint32_t DivisionPointFlag;
} DTC_SceneChange_Record;

typedef struct
{
    uint32_t FrameNo;
    int32_t Pattern;
    uint32_t Second;
    uint32_t Tick;
} DTC_Pulldown_Pattern;

static inline size_t dtc_wcslen(const uint16_t *s) { size_t n = 0; if (s) while (s[n]) n++; return n; }

/* UTF-16 path to a malloc'd UTF-8 path with '/' for '\'. */
static inline char *dtc_path(const uint16_t *s)
{
    size_t n = dtc_wcslen(s), o = 0;
    char *out = (char *)malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++)
    {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00); }
        if (c == '\\') c = '/';
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
    return out;
}

static inline int dtc_write_psc(const char *path, const uint16_t *content, const DTC_SceneChange_Record *rec, uint32_t count)
{
    FILE *f = fopen(path, "wb");
    if (!f) return -1;
    uint32_t len = (uint32_t)dtc_wcslen(content);
    int ok = fwrite("PSC1", 1, 4, f) == 4 && fwrite(&count, 4, 1, f) == 1 && fwrite(&len, 4, 1, f) == 1
          && (len == 0 || fwrite(content, 2, len, f) == len)
          && (count == 0 || fwrite(rec, sizeof(DTC_SceneChange_Record), count, f) == count);
    return (fclose(f) == 0 && ok) ? 0 : -1;
}

/* Reads a .psc; *rec is malloc'd. */
static inline int dtc_read_psc(const char *path, DTC_SceneChange_Record **rec, uint32_t *count)
{
    FILE *f = fopen(path, "rb");
    if (!f) return -1;
    char mark[4];
    uint32_t n = 0, len = 0;
    int ok = fread(mark, 1, 4, f) == 4 && memcmp(mark, "PSC1", 4) == 0
          && fread(&n, 4, 1, f) == 1 && fread(&len, 4, 1, f) == 1 && fseek(f, (long)len * 2, SEEK_CUR) == 0;
    DTC_SceneChange_Record *r = NULL;
    if (ok)
    {
        r = (DTC_SceneChange_Record *)calloc(n ? n : 1, sizeof(DTC_SceneChange_Record));
        ok = (n == 0 || fread(r, sizeof(DTC_SceneChange_Record), n, f) == n);
    }
    fclose(f);
    if (!ok) { free(r); return -1; }
    *rec = r;
    *count = n;
    return 0;
}

static inline int dtc_write_pdp(const char *path, const uint8_t *mode, uint32_t count, uint32_t fieldOrder)
{
    FILE *f = fopen(path, "wb");
    if (!f) return -1;
    uint8_t head[32] = { 'P', 'D', 32, 0 };
    uint32_t recSize = 32;
    memcpy(head + 4, &fieldOrder, 4);
    memcpy(head + 8, &recSize, 4);
    memcpy(head + 12, &count, 4);
    int ok = fwrite(head, 1, 32, f) == 32;
    for (uint32_t i = 0; ok && i < count; i++)
    {
        uint8_t r[32] = { 0 };
        uint16_t type = fieldOrder ? 1 : 0, m = mode[i];
        uint32_t one = 1;
        memcpy(r, &i, 4);
        memcpy(r + 4, &type, 2);
        memcpy(r + 6, &m, 2);
        memcpy(r + 8, &one, 4);
        ok = fwrite(r, 1, 32, f) == 32;
    }
    return (fclose(f) == 0 && ok) ? 0 : -1;
}

/* Reads a .pdp (*mode malloc'd, one picture mode per frame); with bRaw a file that is not a
 * .pdp is taken as one picture-mode byte per frame (the P-mode file of Pulldown.cs). */
static inline int dtc_read_pdp(const char *path, uint8_t **mode, uint32_t *count, uint32_t *fieldOrder, int bRaw)
{
    FILE *f = fopen(path, "rb");
    if (!f) return -1;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    uint8_t head[32];
    uint8_t *m = NULL;
    uint32_t n = 0, fo = 0;
    int ok = 0;
    if (size >= 32 && fread(head, 1, 32, f) == 32 && head[0] == 'P' && head[1] == 'D')
    {
        memcpy(&fo, head + 4, 4);
        memcpy(&n, head + 12, 4);
        m = (uint8_t *)calloc(n ? n : 1, 1);
        ok = (size >= 32 + (long)n * 32);
        for (uint32_t i = 0; ok && i < n; i++)
        {
            uint8_t r[32];
            uint16_t v;
            ok = fread(r, 1, 32, f) == 32;
            memcpy(&v, r + 6, 2);
            m[i] = (v <= 5) ? (uint8_t)v : 0;
        }
    }
    else if (bRaw)
    {
        n = (uint32_t)size;
        m = (uint8_t *)calloc(n ? n : 1, 1);
        fseek(f, 0, SEEK_SET);
        ok = (n == 0 || fread(m, 1, n, f) == n);
        for (uint32_t i = 0; i < n; i++) if (m[i] > 5) m[i] = 0;
    }
    fclose(f);
    if (!ok) { free(m); return -1; }
    *mode = m;
    *count = n;
    if (fieldOrder) *fieldOrder = fo;
    return 0;
}
#endif
