/* Stand-in for PPMController.dll, the preprocess engine (CommonCtrlLib's CallPPMController PPMC_*), plain:
 * PPMC_Run analyses nothing; it walks the frames of the range (counted by PPMC_GetFrameInCount,
 * stopped by PPMC_Stop) and writes the two result files the panels read (layouts in
 * ../CallUnManagedLib/dtc_file.h): the scene-change file with one record per frame, frame 0 and
 * the access points given marked as division points (frame 0 as a scene change, access points
 * as master-tape time codes), and, with pulldown mode 1, the pulldown file with the 2:3 cadence
 * AA,BB,BC,CD,DD from the first frame. 0 is success. */
#include <time.h>
#include "../CallUnManagedLib/dtc_file.h"

#define SC_SCENE_CHANGE 0x00000100u
#define SC_MASTER_TC    0x00002000u

static volatile int g_frames_in;
static volatile int g_stop;

int PPMC_Run(const uint16_t *media, int width, int height, uint64_t absStart, uint64_t absEnd,
             int pulldownMode, int sceneChangeMode, int targetFrame, int outputImageMode,
             const uint16_t *pulldownFile, const uint16_t *sceneChangeFile, const uint16_t *content,
             int frameType, int croppingLines, int accessPointNum, const int *accessPoint,
             int forceFieldOrder, int limit, int rate, const int *code)
{
    (void)width; (void)height; (void)sceneChangeMode; (void)targetFrame; (void)outputImageMode;
    (void)croppingLines; (void)forceFieldOrder; (void)limit; (void)rate; (void)code;
    char *mediaPath = dtc_path(media);
    FILE *f = fopen(mediaPath, "rb");
    free(mediaPath);
    if (!f || absEnd <= absStart) { if (f) fclose(f); return -1; }
    fclose(f);

    uint32_t n = (uint32_t)(absEnd - absStart);
    DTC_SceneChange_Record *rec = (DTC_SceneChange_Record *)calloc(n, sizeof(DTC_SceneChange_Record));
    uint8_t *mode = (uint8_t *)calloc(n, 1);
    g_stop = 0;
    g_frames_in = 0;
    struct timespec pause = { 0, 200000 };     /* a visible run: 0.2 ms a frame */
    for (uint32_t i = 0; i < n && !g_stop; i++)
    {
        rec[i].FrameNo = i;
        rec[i].FrameStructureType = (uint16_t)(frameType ? 1 : 0);
        if (pulldownMode == 1) mode[i] = (uint8_t)(i % 5 + 1);
        rec[i].InversePulldownPattern = mode[i];
        g_frames_in = (int)i + 1;
        nanosleep(&pause, NULL);
    }
    rec[0].DivisionPointFlag = 1;
    rec[0].DetectionPoint = SC_SCENE_CHANGE;
    for (int a = 0; a < accessPointNum && accessPoint; a++)
    {
        if (accessPoint[a] > 0 && (uint32_t)accessPoint[a] < n)
        {
            rec[accessPoint[a]].DivisionPointFlag = 1;
            rec[accessPoint[a]].DetectionPoint = SC_MASTER_TC;
        }
    }
    int r = g_stop ? -1 : 0;
    if (r == 0)
    {
        char *psc = dtc_path(sceneChangeFile);
        r = dtc_write_psc(psc, content, rec, n);
        free(psc);
    }
    if (r == 0 && pulldownMode == 1)
    {
        char *pdp = dtc_path(pulldownFile);
        r = dtc_write_pdp(pdp, mode, n, (uint32_t)frameType);
        free(pdp);
    }
    free(rec);
    free(mode);
    return r;
}

int PPMC_Stop(void) { g_stop = 1; return 0; }

int PPMC_GetFrameInCount(void) { return g_frames_in; }
