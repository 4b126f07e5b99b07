/* Stand-in for CallUnManageEx.dll, the preview decoder of HybridEncoder's CallUnManagedLib and CommonCtrlLib's
 * DecodeManager, plain: nothing is decoded or drawn. SetParamDecoder (or, for mixed decoding,
 * the clip list of CreateCLParam/SetCLParam) sets the frame range; the position starts at the
 * range start, is kept as JumpPlay sets it (inside the range) and moves by one frame per step;
 * play and pause succeed once the decoder is initialised. BOOL results: 1 success, 0 failure. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

static int64_t g_start, g_end = -1, g_pos;
static int g_init;
static int g_clips;

enum { CDC_TYPE_NORMAL, DEC_COMMON, DEC_MIXED };   /* DecodeManager.CDC_TYPE */

static int64_t clamp(int64_t p)
{
    if (g_end >= g_start && p > g_end) p = g_end;
    if (p < g_start) p = g_start;
    return p;
}

int SetParamDecoder(int64_t sPos, int64_t ePos, const char *file, int render, int type, int previewNum)
{
    (void)render; (void)previewNum;
    FILE *f = file ? fopen(file, "rb") : NULL;
    if (!f) return 0;
    fclose(f);
    /* Mixed decoding runs over the clip list (from 0); any other over sPos..ePos. */
    if (type != DEC_MIXED || g_clips == 0)
    {
        g_start = sPos;
        g_end = ePos;
    }
    g_pos = g_start;
    return 1;
}

void CreateCLParam(int sourceNum) { g_clips = sourceNum; g_start = 0; g_end = -1; g_pos = 0; }

/* Clips follow each other: the range runs from 0 over the clips' lengths. */
void SetCLParam(int index, uint64_t sPos, uint64_t ePos, const char *file)
{
    (void)file;
    if (index < 0 || index >= g_clips || ePos < sPos) return;
    g_end += (int64_t)(ePos - sPos + 1);
}

int SetPreviewInfo(void *initCtrl, int type, int previewNum) { (void)initCtrl; (void)type; (void)previewNum; return 1; }
int InitDecoder(void) { g_init = 1; g_pos = g_start; return 1; }
int StartPlay(int speed) { (void)speed; return g_init; }
int PausePlay(void) { return g_init; }
int StepPlayFoword(void) { if (!g_init) return 0; g_pos = clamp(g_pos + 1); return 1; }
int StepPlayReverse(void) { if (!g_init) return 0; g_pos = clamp(g_pos - 1); return 1; }
int JumpPlay(int64_t pos) { if (!g_init) return 0; g_pos = clamp(pos); return 1; }
int64_t GetPositionCurrent(void) { return g_pos; }
void TermDecoder(void) { g_init = 0; }
