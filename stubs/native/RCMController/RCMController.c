/* Stand-in for RCMController.dll, the capture board and tape deck of CaptureMain
 * (CaptureMain/src/CommonCapture.cs, CharSet.Unicode: strings arrive as UTF-16).
 * A plain stand-in: a simulated deck whose time code runs in real time while it plays and that
 * jump, step, rewind, fast forward and speed play move; status bits as Form_CaptureMain reads them;
 * capture status idle (4, or 8 after a capture), preparing 0x20, running 0x40, capture now 0x10;
 * a capture writes a small valid AVI (MJPG video chunks of a few bytes, PCM silence for the audio)
 * whose frames CorrectAVI counts. Everything runs on the caller's thread: each call first moves the
 * simulation on by the time passed since the last call. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* Capture status (Form_CaptureMain.RCM_STATUS_*). */
#define RCM_DEVICE_READY 0x04
#define RCM_CAP_READY    0x08
#define RCM_CAPTURING    0x10
#define RCM_PREPARE      0x20
#define RCM_BATCH        0x40
/* Deck status word (Form_CaptureMain.VTC_STS_* and tagVTR_STATUS). */
#define VTC_CASSETTE_OUT 0x0002
#define VTC_PLAY         0x0004
#define VTC_FWD          0x0008
#define VTC_REW          0x0010
#define VTC_STOP         0x0040
#define VTC_STANDBY_OFF  0x0080   /* VTC_STS_STANDBY: set while standby is off */
#define VTC_CUEUP_COMP   0x0100
#define VTC_STILL        0x0200
#define VTC_VAR          0x0400
#define VTC_CUEUP        0x2000
#define VTC_TAPE_END     0x4000
#define VTC_STANDBY_ON   0x8000   /* tagVTR_STATUS.VTC_STATUS_DEW_ERROR: set while in standby */

#define ERR_NOT_OPEN     0x80000001
#define SEARCH_SPEED     20.0     /* fast forward / rewind, times normal speed */
#define TAPE_HOURS       2        /* tape length */

enum { M_STOP, M_PLAY, M_STILL, M_FF, M_REW, M_SPEED, M_CUE };
enum { C_IDLE, C_NOW, C_PREP, C_RUN };

static int g_open;
static int g_fps = 30, g_drop, g_tape_drop, g_fmt;
static int g_width = 1920, g_height = 1080;
static int g_audio_channels, g_audio_mode;
static double g_pos;              /* deck position in frames */
static int g_mode = M_STOP;
static double g_speed;
static double g_cue_target, g_cue_left;
static int g_cue_then_play;
static int g_standby = 1, g_cassette = 1, g_tape_end;
static int g_preroll_frames;
static int g_cap_status = RCM_DEVICE_READY;
static int g_cap = C_IDLE;
static double g_cap_start, g_cap_stop; /* frames; stop < 0 = open end */
static double g_cap_frames;       /* frames recorded by capture now */
static char g_video[4096], g_audio[4096];
static double g_last;

static double now_sec(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* UTF-16 path to UTF-8, backslashes turned into slashes. */
static void path_from(const uint16_t *w, char *out, size_t size)
{
    size_t n = 0;
    out[0] = 0;
    if (!w) return;
    for (; *w && n + 4 < size; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00); w++; }
        if (c == '\\') c = '/';
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | (c >> 18); out[n++] = 0x80 | ((c >> 12) & 0x3F); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

/* Frames dropped per minute in drop-frame numbering (as CommonCtrlLib.CommonFunc counts them). */
static int drop_per_min(void) { return g_fps == 60 ? 4 : 2; }

static double bcd_to_frames(uint32_t bcd)
{
    int hh = ((bcd >> 28) & 15) * 10 + ((bcd >> 24) & 15);
    int mm = ((bcd >> 20) & 15) * 10 + ((bcd >> 16) & 15);
    int ss = ((bcd >> 12) & 15) * 10 + ((bcd >> 8) & 15);
    int ff = ((bcd >> 4) & 15) * 10 + (bcd & 15);
    long min = hh * 60L + mm;
    long f = (min * 60 + ss) * (long)g_fps + ff;
    if (g_tape_drop) f -= (min - min / 10) * drop_per_min();
    return (double)f;
}

static uint32_t frames_to_bcd(long f)
{
    int hh, mm, ss, ff;
    if (g_tape_drop) {
        long d = drop_per_min(), per10 = g_fps * 600L - 9 * d, per1 = g_fps * 60L - d;
        long tens = f / per10, rem = f % per10;
        f += 9 * d * tens;
        if (rem >= d) f += d * ((rem - d) / per1);
    }
    ff = (int)(f % g_fps); f /= g_fps;
    ss = (int)(f % 60); f /= 60;
    mm = (int)(f % 60); f /= 60;
    hh = (int)(f % 24);
    return (uint32_t)((hh / 10) << 28 | (hh % 10) << 24 | (mm / 10) << 20 | (mm % 10) << 16 |
                      (ss / 10) << 12 | (ss % 10) << 8 | (ff / 10) << 4 | (ff % 10));
}

/* ---- AVI writing and counting ---- */
static void put32(FILE *f, uint32_t v) { fputc(v & 255, f); fputc((v >> 8) & 255, f); fputc((v >> 16) & 255, f); fputc(v >> 24, f); }
static void put16(FILE *f, uint16_t v) { fputc(v & 255, f); fputc(v >> 8, f); }
static void putcc(FILE *f, const char *cc) { fwrite(cc, 1, 4, f); }

/* Writes an AVI of 'frames' frames: a video stream (unless audio_only) and, with channels > 0,
 * a 48 kHz 16-bit PCM stream of silence, one chunk of each per frame. */
static int write_avi(const char *path, long frames, int audio_only, int channels)
{
    FILE *f = fopen(path, "wb");
    int streams = (audio_only ? 0 : 1) + (channels > 0 ? 1 : 0);
    static const uint32_t rates[] = { 30000, 30000, 25, 24, 24000, 60000, 60000, 50, 30000, 30000, 25 };
    uint32_t rate = rates[g_fmt], scale = rate > 1000 ? 1001 : 1;
    uint32_t spf = channels > 0 ? (uint32_t)(48000.0 * scale / rate) : 0;  /* samples per frame */
    uint32_t vbytes = 8, abytes = spf * 2 * (uint32_t)channels;
    uint32_t movi = 4, hdrl, i;
    long riff_pos, hdrl_pos, movi_pos, end;
    static const unsigned char vdata[8] = { 0xFF, 0xD8, 0, 0, 0, 0, 0xFF, 0xD9 };
    unsigned char *zero;
    if (!f) return -1;
    zero = calloc(abytes + 2, 1);
    putcc(f, "RIFF"); riff_pos = ftell(f); put32(f, 0); putcc(f, "AVI ");
    putcc(f, "LIST"); hdrl_pos = ftell(f); put32(f, 0); putcc(f, "hdrl");
    putcc(f, "avih"); put32(f, 56);
    put32(f, (uint32_t)(1000000.0 * scale / rate)); put32(f, 0); put32(f, 0); put32(f, 0x10);
    put32(f, (uint32_t)frames); put32(f, 0); put32(f, (uint32_t)streams); put32(f, 0);
    put32(f, audio_only ? 0 : (uint32_t)g_width); put32(f, audio_only ? 0 : (uint32_t)g_height);
    put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    if (!audio_only) {
        putcc(f, "LIST"); put32(f, 4 + 8 + 56 + 8 + 40); putcc(f, "strl");
        putcc(f, "strh"); put32(f, 56); putcc(f, "vids"); putcc(f, "MJPG");
        put32(f, 0); put32(f, 0); put32(f, 0); put32(f, scale); put32(f, rate); put32(f, 0);
        put32(f, (uint32_t)frames); put32(f, vbytes); put32(f, 0xFFFFFFFF); put32(f, 0);
        put16(f, 0); put16(f, 0); put16(f, (uint16_t)g_width); put16(f, (uint16_t)g_height);
        putcc(f, "strf"); put32(f, 40);
        put32(f, 40); put32(f, (uint32_t)g_width); put32(f, (uint32_t)g_height); put16(f, 1); put16(f, 24);
        putcc(f, "MJPG"); put32(f, (uint32_t)g_width * g_height * 3); put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 0);
    }
    if (channels > 0) {
        putcc(f, "LIST"); put32(f, 4 + 8 + 56 + 8 + 18); putcc(f, "strl");
        putcc(f, "strh"); put32(f, 56); putcc(f, "auds"); put32(f, 0);
        put32(f, 0); put32(f, 0); put32(f, 0); put32(f, 2 * (uint32_t)channels); put32(f, 96000 * (uint32_t)channels); put32(f, 0);
        put32(f, spf * (uint32_t)frames); put32(f, abytes); put32(f, 0xFFFFFFFF); put32(f, 2 * (uint32_t)channels);
        put16(f, 0); put16(f, 0); put16(f, 0); put16(f, 0);
        putcc(f, "strf"); put32(f, 18);
        put16(f, 1); put16(f, (uint16_t)channels); put32(f, 48000); put32(f, 96000 * (uint32_t)channels);
        put16(f, (uint16_t)(2 * channels)); put16(f, 16); put16(f, 0);
    }
    end = ftell(f); hdrl = (uint32_t)(end - hdrl_pos - 4);
    putcc(f, "LIST"); movi_pos = ftell(f); put32(f, 0); putcc(f, "movi");
    for (i = 0; i < (uint32_t)frames; i++) {
        if (!audio_only) { putcc(f, "00dc"); put32(f, vbytes); fwrite(vdata, 1, vbytes, f); movi += 8 + vbytes; }
        if (channels > 0) { putcc(f, audio_only ? "00wb" : "01wb"); put32(f, abytes); fwrite(zero, 1, abytes, f); movi += 8 + abytes; }
    }
    end = ftell(f);
    fseek(f, hdrl_pos, SEEK_SET); put32(f, hdrl);
    fseek(f, movi_pos, SEEK_SET); put32(f, movi);
    fseek(f, riff_pos, SEEK_SET); put32(f, (uint32_t)(end - 8));
    fclose(f);
    free(zero);
    return 0;
}

/* Counts the video ('NNdc'/'NNdb') chunks of the movi lists; audio-only files count audio chunks. */
static int count_frames(const char *path, uint32_t *video, uint32_t *audio)
{
    FILE *f = fopen(path, "rb");
    unsigned char h[12];
    long size, pos = 12;
    *video = *audio = 0;
    if (!f) return -1;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "AVI ", 4)) { fclose(f); return -2; }
    fseek(f, 0, SEEK_END); size = ftell(f);
    while (pos + 8 <= size) {
        uint32_t len;
        fseek(f, pos, SEEK_SET);
        if (fread(h, 1, 12, f) < 8) break;
        len = h[4] | h[5] << 8 | h[6] << 16 | (uint32_t)h[7] << 24;
        if (!memcmp(h, "LIST", 4)) { pos += 12; continue; }   /* descend into every list */
        if (h[2] == 'd' && (h[3] == 'c' || h[3] == 'b')) (*video)++;
        else if (h[2] == 'w' && h[3] == 'b') (*audio)++;
        pos += 8 + len + (len & 1);
    }
    fclose(f);
    return 0;
}

static void finish_capture(long frames)
{
    if (frames < 0) frames = 0;
    if (g_video[0]) write_avi(g_video, frames, 0, g_audio_mode == 1 ? g_audio_channels : 0);
    if (g_audio_mode == 2 && g_audio[0]) write_avi(g_audio, frames, 1, g_audio_channels ? g_audio_channels : 2);
    g_cap = C_IDLE;
    g_cap_status = RCM_CAP_READY;
}

/* Moves the deck and the capture on by the time passed since the last call. */
static void advance(void)
{
    double t = now_sec(), dt = g_last > 0 ? t - g_last : 0, before = g_pos;
    double tape_end = TAPE_HOURS * 3600.0 * g_fps;
    g_last = t;
    if (dt > 1.0) dt = 1.0;   /* a long pause of the caller counts as one second */
    switch (g_mode) {
    case M_PLAY:  g_pos += dt * g_fps; break;
    case M_SPEED: g_pos += dt * g_fps * g_speed; break;
    case M_FF:    g_pos += dt * g_fps * SEARCH_SPEED; break;
    case M_REW:   g_pos -= dt * g_fps * SEARCH_SPEED; break;
    case M_CUE:
        g_cue_left -= dt;
        if (g_cue_left <= 0) { g_pos = g_cue_target; g_mode = g_cue_then_play ? M_PLAY : M_STILL; }
        break;
    default: break;
    }
    if (g_pos < 0) { g_pos = 0; if (g_mode != M_CUE) g_mode = M_STOP; }
    if (g_pos >= tape_end) { g_pos = tape_end; g_mode = M_STOP; g_tape_end = 1; }
    else if (g_mode != M_FF && g_mode != M_STOP) g_tape_end = 0;

    if (g_cap == C_NOW && g_pos > before) g_cap_frames += g_pos - before;
    if (g_cap == C_PREP && g_mode == M_PLAY && g_pos >= g_cap_start) { g_cap = C_RUN; g_cap_status = RCM_BATCH; }
    if (g_cap == C_RUN && g_cap_stop >= 0 && g_pos >= g_cap_stop + 1) {
        g_pos = g_cap_stop + 1;
        g_mode = M_STILL;
        finish_capture((long)(g_cap_stop - g_cap_start + 1));
    }
}

static int deck(int mode)
{
    advance();
    if (!g_open) return ERR_NOT_OPEN;
    if (!g_cassette) { g_cassette = 1; g_pos = 0; }   /* a transport command after eject: a new tape at 00:00:00:00 */
    g_mode = mode;
    return 0;
}

int RecoderManagerOpen(void *hWnd, int nDevice, int nComPort, int nVideoFmt, int nVideoBit, int nAudioChannelFmt,
                       int nAudioBitSizeFmt, int nCueUpStartTime, const uint16_t *VideoFilter, const uint16_t *AudioFilter, int nVTRType)
{
    static const int fps[] = { 30, 30, 25, 24, 24, 60, 60, 50, 30, 30, 25 };
    static const int wid[] = { 1920, 1920, 1920, 1920, 1920, 1280, 1280, 1280, 720, 720, 720 };
    static const int hei[] = { 1080, 1080, 1080, 1080, 1080, 720, 720, 720, 486, 486, 576 };
    (void)hWnd; (void)nDevice; (void)nComPort; (void)nVideoBit; (void)nCueUpStartTime; (void)VideoFilter; (void)AudioFilter; (void)nVTRType;
    if (nVideoFmt < 0 || nVideoFmt > 10) return ERR_NOT_OPEN;
    g_fmt = nVideoFmt;
    g_fps = fps[nVideoFmt]; g_width = wid[nVideoFmt]; g_height = hei[nVideoFmt];
    g_drop = g_tape_drop = (nVideoFmt == 1 || nVideoFmt == 6 || nVideoFmt == 9);
    g_audio_channels = nAudioBitSizeFmt ? nAudioChannelFmt : 0;
    g_open = 1; g_mode = M_STOP; g_cap = C_IDLE; g_cap_status = RCM_DEVICE_READY;
    g_last = now_sec();
    return 0;
}

int RecoderManagerClose(void) { g_open = 0; g_cap = C_IDLE; return 0; }

int VtrPlay(void) { return deck(M_PLAY); }
int VtrStop(void) { return deck(M_STOP); }
int VtrPause(void) { return deck(M_STILL); }
int VtrFastFoward(void) { return deck(M_FF); }
int VtrRewind(void) { return deck(M_REW); }

int VtrStepFoward(void) { int r = deck(M_STILL); if (!r) g_pos = (long)g_pos + 1; return r; }
int VtrStepReverse(void) { int r = deck(M_STILL); if (!r && g_pos >= 1) g_pos = (long)g_pos - 1; return r; }

int VtrSpeedPlay(double dSpeed)
{
    int r = deck(dSpeed == 0 ? M_STILL : M_SPEED);
    g_speed = dSpeed;
    return r;
}

int VtrStanby(int bPow) { advance(); if (!g_open) return ERR_NOT_OPEN; g_standby = bPow ? 1 : 0; if (!g_standby) g_mode = M_STOP; return 0; }

int VtrEject(void) { advance(); if (!g_open) return ERR_NOT_OPEN; g_mode = M_STOP; g_cassette = 0; return 0; }

int VtrJump(uint32_t dwTime)
{
    int r = deck(M_CUE);
    if (r) return r;
    g_cue_target = bcd_to_frames(dwTime);
    g_cue_left = 0.3;
    g_cue_then_play = 0;
    return 0;
}

/* Preroll time as a BCD time code (00:00:SS:FF). */
int VtrPreroll(uint32_t dwTime)
{
    int mm = ((dwTime >> 20) & 15) * 10 + ((dwTime >> 16) & 15), ss = ((dwTime >> 12) & 15) * 10 + ((dwTime >> 8) & 15);
    advance();
    g_preroll_frames = (mm * 60 + ss) * g_fps;
    return 0;
}

int VtrCheckDropFrame(void) { advance(); return g_tape_drop; }

int RMChangeDropFrame(int bDF) { advance(); g_drop = bDF ? 1 : 0; return 0; }

static int prepare(const uint16_t *video, const uint16_t *audio, int mode)
{
    advance();
    if (!g_open) return ERR_NOT_OPEN;
    if (g_cap != C_IDLE) return ERR_NOT_OPEN;
    path_from(video, g_video, sizeof g_video);
    path_from(audio, g_audio, sizeof g_audio);
    g_audio_mode = mode;
    return 0;
}

int RMCapturePrepare(const uint16_t *lpVideoFilePath, const uint16_t *lpAudioFilePath, int nAudioFileOut, int nVideoFmt,
                     const uint16_t *PulldownPath, const uint16_t *SceneChangePath, int bDropFrameCheck)
{
    (void)nVideoFmt; (void)PulldownPath; (void)SceneChangePath; (void)bDropFrameCheck;
    return prepare(lpVideoFilePath, lpAudioFilePath, nAudioFileOut);
}

int RMCapturePreparePPM(const uint16_t *lpVideoFilePath, const uint16_t *lpAudioFilePath, int nAudioFileOut, int nVideoFmt,
                        const uint16_t *PulldownPath, const uint16_t *SceneChangePath, int bDropFrameCheck, int FrameType,
                        int UpperCroppingLines, int AccessPointNum, int *pAccessPoint, int ForceFieldOrderMode,
                        int DetectionLimit, int DetectionRate, int bBufferingFilterUse, int b10bitMTMode)
{
    (void)nVideoFmt; (void)PulldownPath; (void)SceneChangePath; (void)bDropFrameCheck; (void)FrameType; (void)UpperCroppingLines;
    (void)AccessPointNum; (void)pAccessPoint; (void)ForceFieldOrderMode; (void)DetectionLimit; (void)DetectionRate;
    (void)bBufferingFilterUse; (void)b10bitMTMode;
    return prepare(lpVideoFilePath, lpAudioFilePath, nAudioFileOut);
}

int RMCaptureNowStart(void)
{
    advance();
    if (!g_open || g_cap != C_IDLE) return ERR_NOT_OPEN;
    g_cap = C_NOW; g_cap_frames = 0; g_cap_status = RCM_CAPTURING;
    return 0;
}

/* Cues the deck to the start minus the preroll, plays, records from start to stop (both
 * included); stop 0xFFFFFFFF records until RMCaptureStop. */
int RMBatchCaptureStart(uint32_t dwStartTime, uint32_t dwStopTime)
{
    advance();
    if (!g_open || g_cap != C_IDLE) return ERR_NOT_OPEN;
    if (!g_cassette) { g_cassette = 1; g_pos = 0; }
    g_cap_start = bcd_to_frames(dwStartTime);
    g_cap_stop = dwStopTime == 0xFFFFFFFFu ? -1 : bcd_to_frames(dwStopTime);
    if (g_cap_stop >= 0 && g_cap_stop < g_cap_start) g_cap_stop += 24.0 * 3600 * g_fps;
    g_cue_target = g_cap_start - g_preroll_frames;
    if (g_cue_target < 0) g_cue_target = 0;
    g_cue_left = 0.3; g_cue_then_play = 1; g_mode = M_CUE;
    g_cap = C_PREP; g_cap_status = RCM_PREPARE;
    return 0;
}

int RMCaptureStop(void)
{
    advance();
    if (g_cap == C_NOW) finish_capture((long)g_cap_frames);
    else if (g_cap == C_RUN) finish_capture((long)(g_pos - g_cap_start));
    else if (g_cap == C_PREP) finish_capture(0);
    return 0;
}

uint32_t RMGetTimeCode(void)
{
    advance();
    if (!g_open || !g_cassette) return 0xFFFFFFFFu;
    return frames_to_bcd((long)g_pos);
}

int RMGetCaptureStatus(void) { advance(); return g_cap_status; }

int RMGetVTRStatus(void)
{
    int s = 0;
    advance();
    if (!g_open) return 0;
    if (!g_cassette) return VTC_CASSETTE_OUT | VTC_STOP | (g_standby ? VTC_STANDBY_ON : VTC_STANDBY_OFF);
    switch (g_mode) {
    case M_PLAY:  s = VTC_PLAY; break;
    case M_SPEED: s = VTC_PLAY | VTC_VAR | (g_speed < 0 ? VTC_REW : 0); break;
    case M_FF:    s = VTC_FWD; break;
    case M_REW:   s = VTC_REW; break;
    case M_STILL: s = VTC_STILL | VTC_CUEUP_COMP; break;
    case M_CUE:   s = VTC_CUEUP; break;
    default:      s = VTC_STOP; break;
    }
    if (g_tape_end) s |= VTC_TAPE_END;
    s |= g_standby ? VTC_STANDBY_ON : VTC_STANDBY_OFF;
    return s;
}

int RMCheckError(void) { return 0; }
int RMGetErrorCode(void) { return 0; }
int RMGetErrorCause(void) { return 0; }

/* Counts the frames of a capture file; 0 when it is a readable AVI. */
int CorrectAVI(const uint16_t *lpFilePath, uint32_t *VideoFrameNum)
{
    char path[4096];
    uint32_t video, audio;
    int r;
    path_from(lpFilePath, path, sizeof path);
    r = count_frames(path, &video, &audio);
    if (VideoFrameNum) *VideoFrameNum = video ? video : audio;
    return r;
}
