/* Stand-in part of CallUnManagedLib.dll: the DTC scene-change and pulldown calls of CommonCtrlLib's
 * CallPPMController. Both kinds of data are kept per frame in memory: a .psc read here can be
 * read and changed record by record and written back; a .pdp read here can be customized
 * range by range (pattern id 1-5: the 2:3 cadence AA,BB,BC,CD,DD starting at that phase;
 * id 0: all AA), and DTCUpdatePulldown writes it back to the file it was read from, so an edit
 * survives a save and a reload. File layouts: dtc_file.h. 0 is success, -1 failure. */
#include "dtc_file.h"

static DTC_SceneChange_Record *g_sc;
static uint32_t g_sc_count;
static int g_sc_loaded;

static uint8_t *g_pd;
static uint32_t g_pd_count;
static uint32_t g_pd_field;
static char *g_pd_path;

int DTCInitSceneChange(void)
{
    free(g_sc);
    g_sc = NULL;
    g_sc_count = 0;
    g_sc_loaded = 0;
    return 0;
}

void DTCCloseSceneChange(void) { DTCInitSceneChange(); }

int DTCReadSceneChangeFile(const uint16_t *file, uint32_t *num)
{
    char *path = dtc_path(file);
    DTC_SceneChange_Record *rec;
    uint32_t n;
    int r = dtc_read_psc(path, &rec, &n);
    free(path);
    if (r != 0) return -1;
    free(g_sc);
    g_sc = rec;
    g_sc_count = n;
    g_sc_loaded = 1;
    *num = n;
    return 0;
}

int DTCGetSceneChangeInfoRecord(uint32_t i, DTC_SceneChange_Record *rec)
{
    if (!g_sc_loaded || i >= g_sc_count) return -1;
    *rec = g_sc[i];
    return 0;
}

int DTCSetSceneChangeInfoRecord(uint32_t i, const DTC_SceneChange_Record *rec)
{
    if (!g_sc_loaded || i >= g_sc_count) return -1;
    g_sc[i] = *rec;
    return 0;
}

int DTCWriteSceneChangeFile(const uint16_t *file, const uint16_t *content)
{
    if (!g_sc_loaded) return -1;
    char *path = dtc_path(file);
    int r = dtc_write_psc(path, content, g_sc, g_sc_count);
    free(path);
    return r;
}

int DTCInitPulldown(void)
{
    free(g_pd);
    free(g_pd_path);
    g_pd = NULL;
    g_pd_path = NULL;
    g_pd_count = 0;
    g_pd_field = 0;
    return 0;
}

void DTCClosePulldown(void) { DTCInitPulldown(); }

int DTCReadPulldownFile(const uint16_t *file)
{
    char *path = dtc_path(file);
    uint8_t *mode;
    uint32_t n, fo;
    if (dtc_read_pdp(path, &mode, &n, &fo, 0) != 0)
    {
        free(path);
        return -1;
    }
    free(g_pd);
    free(g_pd_path);
    g_pd = mode;
    g_pd_count = n;
    g_pd_field = fo;
    g_pd_path = path;
    return 0;
}

/* The frame table of the loaded pattern, made num frames long (new frames: I). */
int DTCInitPulldownData(uint32_t num)
{
    if (!g_pd_path) return -1;
    if (num != g_pd_count)
    {
        uint8_t *m = (uint8_t *)calloc(num ? num : 1, 1);
        memcpy(m, g_pd, num < g_pd_count ? num : g_pd_count);
        free(g_pd);
        g_pd = m;
        g_pd_count = num;
    }
    return 0;
}

int DTCGetFrameInfoOfPulldown(DTC_Pulldown_Pattern *rec, int frame)
{
    if (!g_pd_path || frame < 0 || (uint32_t)frame >= g_pd_count) return -1;
    rec->FrameNo = (uint32_t)frame;
    rec->Pattern = g_pd[frame];
    rec->Second = 0;
    rec->Tick = 0;
    return 0;
}

int DTCCustomizePulldown(uint32_t start, uint32_t end, int pattern, int changeMode)
{
    (void)changeMode;
    if (!g_pd_path || g_pd_count == 0 || pattern < 0 || pattern > 5) return -1;
    if (end >= g_pd_count) end = g_pd_count - 1;
    if (start > end) return -1;
    for (uint32_t f = start; f <= end; f++)
    {
        g_pd[f] = (pattern == 0) ? 1 : (uint8_t)((pattern - 1 + (f - start)) % 5 + 1);
    }
    return 0;
}

int DTCUpdatePulldown(void)
{
    if (!g_pd_path) return -1;
    return dtc_write_pdp(g_pd_path, g_pd, g_pd_count, g_pd_field);
}

/* A .pdp or a file of one picture-mode byte per frame, made num frames long, into a new .pdp. */
int DTCImportPulldownFile(const uint16_t *in, uint32_t num, const uint16_t *content, int fieldOrder, int cropping, const uint16_t *out)
{
    (void)content;
    (void)cropping;
    char *inPath = dtc_path(in), *outPath = dtc_path(out);
    uint8_t *mode;
    uint32_t n;
    int r = dtc_read_pdp(inPath, &mode, &n, NULL, 1);
    if (r == 0)
    {
        uint8_t *m = (uint8_t *)calloc(num ? num : 1, 1);
        memcpy(m, mode, num < n ? num : n);
        r = dtc_write_pdp(outPath, m, num, (uint32_t)fieldOrder);
        free(m);
        free(mode);
    }
    free(inPath);
    free(outPath);
    return r;
}

int DTCExportPulldownFile(const uint16_t *out)
{
    if (!g_pd_path) return -1;
    char *path = dtc_path(out);
    int r = dtc_write_pdp(path, g_pd, g_pd_count, g_pd_field);
    free(path);
    return r;
}
