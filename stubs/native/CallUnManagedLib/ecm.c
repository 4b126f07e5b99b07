/* Stand-in for the encode-manager (ECM) calls of CallUnManagedLib.dll that Customize Review
 * makes: the encode manager's Init/Close calls, the decode information of an encoded angle
 * unit, and the customize information (CSInfo) import/export and check point.
 * Plain: Init answers non-zero, the decode information gives
 * one clip per angle unit: the encoded file the project names
 * (<Destination_pathname>\<Content_name>\<prefix><block:000><angle unit:00>.bsf/.m2v) over the
 * frames between its start and end time codes, when that file exists. CSInfo import and export
 * copy the file they are given to and from <Intermediate_pathname>\<Content_name>\CSInfo_<block><au>.bin;
 * check point 1 (original) removes that file, 0 (latest) copies it to CSInfo_prev.bin.
 * Strings arrive as UTF-16 (CharSet.Unicode). */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ECM_ERR_FILE 0x80000001
#define ECM_ERR_PROJECT 0x80000002

/* ---- strings ---- */
static char *utf8_path(const uint16_t *s)
{
    size_t n = 0, cap;
    char *o;
    if (s == NULL) return NULL;
    while (s[n]) n++;
    cap = n * 3 + 1;
    o = (char *)malloc(cap);
    size_t j = 0;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00); i++; }
        if (c == '\\') c = '/';
        if (c < 0x80) o[j++] = (char)c;
        else if (c < 0x800) { o[j++] = 0xC0 | (c >> 6); o[j++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { o[j++] = 0xE0 | (c >> 12); o[j++] = 0x80 | ((c >> 6) & 0x3F); o[j++] = 0x80 | (c & 0x3F); }
        else { o = (char *)realloc(o, cap += 1); o[j++] = 0xF0 | (c >> 18); o[j++] = 0x80 | ((c >> 12) & 0x3F); o[j++] = 0x80 | ((c >> 6) & 0x3F); o[j++] = 0x80 | (c & 0x3F); }
    }
    o[j] = 0;
    return o;
}

/* UTF-8 into a UTF-16 buffer of cap characters (NUL included). */
static void to_utf16(const char *s, uint16_t *out, int cap)
{
    int j = 0;
    const unsigned char *p = (const unsigned char *)s;
    while (*p && j < cap - 1) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0) { c = ((c & 15) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0) { c = ((c & 31) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) {
            if (j >= cap - 2) break;
            c -= 0x10000; out[j++] = 0xD800 + (c >> 10); out[j++] = 0xDC00 + (c & 0x3FF);
        } else out[j++] = (uint16_t)c;
    }
    out[j] = 0;
}

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    long n;
    char *b;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END); n = ftell(f); fseek(f, 0, SEEK_SET);
    b = (char *)malloc(n + 1);
    if (fread(b, 1, n, f) != (size_t)n) { free(b); fclose(f); return NULL; }
    b[n] = 0;
    fclose(f);
    return b;
}

static int file_exists(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    fclose(f);
    return 1;
}

static int copy_file(const char *from, const char *to)
{
    FILE *i = fopen(from, "rb"), *o;
    char buf[65536];
    size_t n;
    if (!i) return -1;
    o = fopen(to, "wb");
    if (!o) { fclose(i); return -1; }
    while ((n = fread(buf, 1, sizeof buf, i)) > 0) {
        if (fwrite(buf, 1, n, o) != n) { fclose(i); fclose(o); return -1; }
    }
    fclose(i);
    return fclose(o) == 0 ? 0 : -1;
}

static void slashes(char *s) { for (; *s; s++) if (*s == '\\') *s = '/'; }

/* ---- the venc file (Multi_Venc.xml): only the elements these calls need ---- */
/* Text of the first <tag> in [p, end) into out (entities decoded); pointer past it, or NULL. */
static const char *tag_value(const char *p, const char *end, const char *tag, char *out, size_t cap)
{
    char open[64], close[64];
    const char *a, *b;
    size_t j = 0;
    snprintf(open, sizeof open, "<%s>", tag);
    snprintf(close, sizeof close, "</%s>", tag);
    a = strstr(p, open);
    if (!a || a >= end) return NULL;
    a += strlen(open);
    b = strstr(a, close);
    if (!b || b > end) return NULL;
    while (a < b && j + 1 < cap) {
        if (*a == '&') {
            const char *ents[] = { "&amp;", "&lt;", "&gt;", "&quot;", "&apos;" };
            const char chars[] = { '&', '<', '>', '"', '\'' };
            int k, hit = 0;
            for (k = 0; k < 5; k++) if (strncmp(a, ents[k], strlen(ents[k])) == 0) { out[j++] = chars[k]; a += strlen(ents[k]); hit = 1; break; }
            if (hit) continue;
        }
        out[j++] = *a++;
    }
    out[j] = 0;
    return b + strlen(close);
}

typedef struct {
    char content[512], inter[1024], dest[1024], prefix[256], start_tc[32], end_tc[32];
    int codec, frame_rate, tc_format;
} AU_INFO;

static const int FRAME_RATE_VALUE[8] = { 24, 24, 25, 30, 50, 60, 25, 30 };

/* Finds block vb (by Video_block_id) and its angle unit au (1-based). 0 = found. */
static int read_angle_unit(const uint16_t *venc, int vb, int au, AU_INFO *info)
{
    char *path = utf8_path(venc), *xml, *end, v[64];
    const char *p;
    int ret = -1;
    memset(info, 0, sizeof *info);
    xml = path ? read_file(path) : NULL;
    free(path);
    if (!xml) return -1;
    end = xml + strlen(xml);
    tag_value(xml, end, "Content_name", info->content, sizeof info->content);
    tag_value(xml, end, "Intermediate_pathname", info->inter, sizeof info->inter);
    for (p = strstr(xml, "<VideoBlock>"); p; p = strstr(p + 1, "<VideoBlock>")) {
        const char *bend = strstr(p, "</VideoBlock>"), *q;
        int n = 0;
        if (!bend) break;
        if (!tag_value(p, bend, "Video_block_id", v, sizeof v) || atoi(v) != vb) continue;
        if (tag_value(p, bend, "Codec_class", v, sizeof v)) info->codec = atoi(v);
        if (tag_value(p, bend, "Frame_rate", v, sizeof v)) info->frame_rate = atoi(v);
        for (q = strstr(p, "<AngleUnit>"); q && q < bend; q = strstr(q + 1, "<AngleUnit>")) {
            const char *aend = strstr(q, "</AngleUnit>");
            if (!aend || ++n != au) continue;
            tag_value(q, aend, "Destination_pathname", info->dest, sizeof info->dest);
            tag_value(q, aend, "Destination_filename_prefix", info->prefix, sizeof info->prefix);
            tag_value(q, aend, "Start_time_code", info->start_tc, sizeof info->start_tc);
            tag_value(q, aend, "End_time_code", info->end_tc, sizeof info->end_tc);
            info->tc_format = tag_value(q, aend, "Time_code_format", v, sizeof v) ? atoi(v) : 1;
            ret = 0;
            break;
        }
        break;
    }
    free(xml);
    return ret;
}

/* Frame number of a time code as the program counts it (format 0 = drop frame). */
static long long tc_frames(const char *tc, int rate, int format)
{
    unsigned hh = 0, mm = 0, ss = 0, ff = 0;
    long long mins, drop = 0;
    if (sscanf(tc, "%u:%u:%u:%u", &hh, &mm, &ss, &ff) != 4) return 0;
    mins = (long long)hh * 60 + mm;
    if (format == 0) drop = (mins - mins / 10) * (rate == 60 ? 4 : 2);
    return (mins * 60 + ss) * rate + ff - drop;
}

/* ---- encode manager ---- */
int InitEncodeManager_Cust(void) { return 1; }
void CloseEncodeManager_Cust(void) { }
int InitEncodeManager_SegInfo(void) { return 1; }
void CloseEncodeManager_SegInfo(void) { }

/* ---- decode information ---- */
typedef struct { uint32_t StartFrameOffset; uint32_t FrameNum; } ECM_DECODE_INFO;
static struct { char file[4096]; uint32_t start, frames; } g_dec[1];
static int g_dec_count = 0;

int ECMCreateDecodeInfo(const uint16_t *venc, const uint16_t *encparam, uint16_t vb, uint16_t au)
{
    AU_INFO a;
    char file[4096], path[4096];
    long long frames;
    int rate;
    (void)encparam;
    g_dec_count = 0;
    if (read_angle_unit(venc, vb, au, &a) != 0) return 0;
    rate = (a.frame_rate >= 0 && a.frame_rate < 8) ? FRAME_RATE_VALUE[a.frame_rate] : 30;
    frames = tc_frames(a.end_tc, rate, a.tc_format) - tc_frames(a.start_tc, rate, a.tc_format);
    if (frames < 0) frames += tc_frames("24:00:00:00", rate, a.tc_format);
    snprintf(file, sizeof file, "%s\\%s\\%s%03d%02d.%s", a.dest, a.content, a.prefix, vb, au, a.codec == 0 ? "bsf" : "m2v");
    strcpy(path, file);
    slashes(path);
    if (frames <= 0 || !file_exists(path)) return 0;
    strcpy(g_dec[0].file, file);
    g_dec[0].start = 0;
    g_dec[0].frames = (uint32_t)frames;
    g_dec_count = 1;
    return g_dec_count;
}

int ECMCreateDecodeInfo_Simple(const uint16_t *venc, const uint16_t *encparam, uint16_t vb, uint16_t au)
{
    return ECMCreateDecodeInfo(venc, encparam, vb, au);
}

void ECMDeleteDecodeInfo(void) { g_dec_count = 0; }

int ECMGetDecodeInfo(int index, ECM_DECODE_INFO *info, uint16_t *file)
{
    if (index < 0 || index >= g_dec_count) return -1;
    info->StartFrameOffset = g_dec[index].start;
    info->FrameNum = g_dec[index].frames;
    if (file) to_utf16(g_dec[index].file, file, 512);
    return 0;
}

/* ---- customize information ---- */
static int cs_path(const uint16_t *venc, int vb, int au, const char *name, char *out, size_t cap)
{
    AU_INFO a;
    if (read_angle_unit(venc, vb, au, &a) != 0) return -1;
    if (name) snprintf(out, cap, "%s/%s/%s", a.inter, a.content, name);
    else snprintf(out, cap, "%s/%s/CSInfo_%03d%02d.bin", a.inter, a.content, vb, au);
    slashes(out);
    return 0;
}

int ECMCSInfoImport(const uint16_t *venc, const uint16_t *encparam, uint16_t vb, uint16_t au, const uint16_t *file)
{
    char cs[2048], *src = utf8_path(file);
    int ret;
    (void)encparam;
    if (cs_path(venc, vb, au, NULL, cs, sizeof cs) != 0) { free(src); return ECM_ERR_PROJECT; }
    ret = (src && copy_file(src, cs) == 0) ? 0 : ECM_ERR_FILE;
    free(src);
    return ret;
}

int ECMCSInfoExport(const uint16_t *venc, const uint16_t *encparam, uint16_t vb, uint16_t au, const uint16_t *file)
{
    char cs[2048], *dst = utf8_path(file);
    int ret;
    (void)encparam;
    if (cs_path(venc, vb, au, NULL, cs, sizeof cs) != 0) { free(dst); return ECM_ERR_PROJECT; }
    /* An angle unit never customized has empty customize information. */
    if (!file_exists(cs)) { FILE *f = fopen(cs, "wb"); if (f) fclose(f); }
    ret = (dst && copy_file(cs, dst) == 0) ? 0 : ECM_ERR_FILE;
    free(dst);
    return ret;
}

int ECMSetCheckPoint(const uint16_t *venc, const uint16_t *encparam, uint16_t vb, uint16_t au, int mode)
{
    char cs[2048], prev[2048];
    (void)encparam;
    if (cs_path(venc, vb, au, NULL, cs, sizeof cs) != 0 || cs_path(venc, vb, au, "CSInfo_prev.bin", prev, sizeof prev) != 0)
        return ECM_ERR_PROJECT;
    if (mode == 1) {
        remove(cs);
        return 0;
    }
    if (!file_exists(cs)) return 0;
    return copy_file(cs, prev) == 0 ? 0 : ECM_ERR_FILE;
}
