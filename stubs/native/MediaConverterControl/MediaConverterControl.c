/* Stand-in for MediaConverterControl.dll, the native AVI to WAV converter of MediaConverter
 * (MediaConverter/src/CallUnManagedMCC.cs). A small working converter: MCC_CreateConverter opens
 * an AVI and finds its PCM audio stream ('auds' strh + WAVEFORMATEX strf), MCC_Run copies that
 * stream's 'NNwb' chunks of every 'movi' list into a RIFF WAVE file on a thread of its own.
 * Codes as CallUnManagedMCC.cs names them; every call is guarded by one mutex. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define MCC_OK                      0x00000000u
#define MCC_RUNNING                 0x00000100u
#define MCC_ERR_NULLPARAM           0xFA000001u
#define MCC_ERR_PARAM               0xFA000002u
#define MCC_ERR_METHOD_CALL         0xFA000003u
#define MCC_ERR_INIT                0xFA000004u
#define MCC_ERR_NOTPREPARE          0xFA000005u
#define MCC_ERR_START               0xFA000006u
#define MCC_ERR_SET_OUTPUTFILEPATH  0xFA00000Bu
#define MCC_ERR_OVER_WAV_SIZE       0xFA00000Du
#define MCC_ERR_CONVERT             0xFA000010u
#define MCC_ERR_FILEPATH_INPUT      0xFA000011u
#define MCC_ERR_FILEPATH_OUTPUT     0xFA000012u
#define MCC_ERR_NOTEXIST_INPUTFILE  0xFA000013u
#define MCC_ERR_UNKNOWN_AUDIODATA   0xFA000014u

enum { MCC_TYPE_AVI = 1, MCC_TYPE_WAV = 2 };

static pthread_mutex_t m_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t m_thread;
static int m_bInit, m_bPrepared, m_bThread, m_bStop;
static uint32_t m_state = MCC_OK, m_lastError = MCC_OK;
static FILE *m_in, *m_out;
static char *m_outPath;
static uint8_t m_fmt[16];          /* PCM WAVEFORMATEX without cbSize */
static char m_chunkId[4];          /* "NNwb" of the audio stream */
static uint64_t m_total, m_done;   /* audio bytes */
static long m_fileSize;

static int fail(uint32_t err) { m_lastError = err; return (int)err; }

/* UTF-16 (CharSet.Unicode) to a malloc'd UTF-8 path. */
static char *to_utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c == '\\') c = '/';   /* Windows-style separators, as MONO_IOMAP maps them for managed code */
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

static uint32_t le32(const uint8_t *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }
static void put32(uint8_t *b, uint32_t v) { b[0] = v; b[1] = v >> 8; b[2] = v >> 16; b[3] = v >> 24; }

/* Reads a chunk header at the current position: id and size. */
static int read_chunk(FILE *f, char id[4], uint32_t *size)
{
    uint8_t h[8];
    if (fread(h, 1, 8, f) != 8) return 0;
    memcpy(id, h, 4);
    *size = le32(h + 4);
    return 1;
}

/* Walks the chunks of [pos, end): finds the PCM audio stream in 'hdrl', and, once it is known,
 * sums (bWrite=0) or copies (bWrite=1) its chunks in 'movi' (and in its 'rec ' lists). */
static int walk(FILE *f, long pos, long end, int *stream, int bWrite)
{
    char id[4], type[4];
    uint32_t size;
    uint8_t buf[65536];
    while (pos + 8 <= end) {
        if (fseek(f, pos, SEEK_SET) || !read_chunk(f, id, &size)) return 0;
        long next = pos + 8 + size + (size & 1);
        if (!memcmp(id, "LIST", 4) || !memcmp(id, "RIFF", 4)) {
            if (fread(type, 1, 4, f) != 4) return 0;
            if (!memcmp(type, "strl", 4)) (*stream)++;
            if (!walk(f, pos + 12, next < end ? next : end, stream, bWrite)) return 0;
        } else if (!memcmp(id, "strh", 4) && !m_chunkId[0]) {
            uint8_t h[4];
            if (fread(h, 1, 4, f) == 4 && !memcmp(h, "auds", 4))
                sprintf(m_chunkId, "%02d", *stream), memcpy(m_chunkId + 2, "wb", 2);
        } else if (!memcmp(id, "strf", 4) && m_chunkId[0] && !m_fmt[0] && !m_fmt[1]
                   && (m_chunkId[0] - '0') * 10 + (m_chunkId[1] - '0') == *stream) {
            uint8_t w[16];
            if (size >= 16 && fread(w, 1, 16, f) == 16 && w[0] == 1 && w[1] == 0) memcpy(m_fmt, w, 16);
            else m_chunkId[0] = 0; /* not PCM: a later audio stream may be */
        } else if (m_fmt[0] && !memcmp(id, m_chunkId, 4)) {
            if (!bWrite) m_total += size;
            else for (uint32_t left = size; left; ) {
                pthread_mutex_lock(&m_lock);
                int stop = m_bStop;
                pthread_mutex_unlock(&m_lock);
                if (stop) return 1;
                size_t n = left < sizeof buf ? left : sizeof buf;
                if (fread(buf, 1, n, f) != n || fwrite(buf, 1, n, m_out) != n) return 0;
                left -= n;
                pthread_mutex_lock(&m_lock);
                m_done += n;
                pthread_mutex_unlock(&m_lock);
            }
        }
        pos = next;
    }
    return 1;
}

/* Writes the 44-byte WAVE header for dataSize bytes of audio. */
static int write_header(FILE *f, uint64_t dataSize)
{
    uint8_t h[44];
    memcpy(h, "RIFF", 4); put32(h + 4, (uint32_t)(36 + dataSize + (dataSize & 1))); memcpy(h + 8, "WAVEfmt ", 8);
    put32(h + 16, 16); memcpy(h + 20, m_fmt, 16);
    memcpy(h + 36, "data", 4); put32(h + 40, (uint32_t)dataSize);
    return fseek(f, 0, SEEK_SET) == 0 && fwrite(h, 1, 44, f) == 44;
}

/* Closes the files; an output that was not finished is removed. */
static void close_files(int bKeepOutput)
{
    if (m_in) fclose(m_in);
    if (m_out) { fclose(m_out); if (!bKeepOutput) remove(m_outPath); }
    m_in = m_out = NULL;
    free(m_outPath);
    m_outPath = NULL;
    m_bPrepared = 0;
}

static void *convert_thread(void *arg)
{
    int stream = -1;
    (void)arg;
    int ok = write_header(m_out, m_total) && walk(m_in, 12, m_fileSize, &stream, 1)
             && (!(m_total & 1) || fputc(0, m_out) == 0) && fflush(m_out) == 0; /* RIFF pads odd data */
    pthread_mutex_lock(&m_lock);
    if (!m_bStop) {
        m_state = ok ? MCC_OK : fail(MCC_ERR_CONVERT);
        close_files(ok);
    }
    pthread_mutex_unlock(&m_lock);
    return NULL;
}

/* Ends a running job (m_lock held on entry and exit). */
static void stop_job(void)
{
    if (!m_bThread) return;
    m_bStop = 1;
    pthread_mutex_unlock(&m_lock);
    pthread_join(m_thread, NULL);
    pthread_mutex_lock(&m_lock);
    m_bThread = 0;
    if (m_state == MCC_RUNNING) m_state = MCC_OK;
}

int MCC_Init(void)
{
    pthread_mutex_lock(&m_lock);
    m_bInit = 1;
    m_lastError = MCC_OK;
    pthread_mutex_unlock(&m_lock);
    return MCC_OK;
}

int MCC_CreateConverter(const uint16_t *inputFile, int inputType, const uint16_t *outputFile, int outputType)
{
    int ret = MCC_OK;
    pthread_mutex_lock(&m_lock);
    if (!m_bInit) ret = fail(MCC_ERR_INIT);
    else if (m_state == MCC_RUNNING) ret = fail(MCC_ERR_METHOD_CALL);
    else if (!inputFile || !outputFile) ret = fail(MCC_ERR_NULLPARAM);
    else if (inputType != MCC_TYPE_AVI || outputType != MCC_TYPE_WAV) ret = fail(MCC_ERR_PARAM);
    else if (!inputFile[0]) ret = fail(MCC_ERR_FILEPATH_INPUT);
    else if (!outputFile[0]) ret = fail(MCC_ERR_FILEPATH_OUTPUT);
    if (ret != MCC_OK) { pthread_mutex_unlock(&m_lock); return ret; }

    if (m_bThread) stop_job();
    close_files(0);
    char *in = to_utf8(inputFile);
    struct stat st;
    uint8_t riff[12];
    int stream = -1;
    m_chunkId[0] = 0;
    memset(m_fmt, 0, sizeof m_fmt);
    m_total = m_done = 0;
    m_bStop = 0;
    if (stat(in, &st) != 0 || S_ISDIR(st.st_mode)) ret = fail(MCC_ERR_NOTEXIST_INPUTFILE);
    else if (!(m_in = fopen(in, "rb"))) ret = fail(MCC_ERR_FILEPATH_INPUT);
    else if (fread(riff, 1, 12, m_in) != 12 || memcmp(riff, "RIFF", 4) || memcmp(riff + 8, "AVI ", 4)
             || !walk(m_in, 12, m_fileSize = st.st_size, &stream, 0) || !m_fmt[0])
        ret = fail(MCC_ERR_UNKNOWN_AUDIODATA);
    else if (m_total > 0xFFFFFFFFull - 37) ret = fail(MCC_ERR_OVER_WAV_SIZE);   /* 36 + data + an odd size's pad */
    else {
        m_outPath = to_utf8(outputFile);
        char *slash = strrchr(m_outPath, '/');
        struct stat so;
        if (slash && slash != m_outPath) {   /* the output folder must exist */
            *slash = 0;
            int bDir = stat(m_outPath, &so) == 0 && S_ISDIR(so.st_mode);
            *slash = '/';
            if (!bDir) ret = fail(MCC_ERR_FILEPATH_OUTPUT);
        }
        /* the input itself (st) can't be the output: "wb" would empty it */
        if (ret == MCC_OK && stat(m_outPath, &so) == 0 && so.st_dev == st.st_dev && so.st_ino == st.st_ino)
            ret = fail(MCC_ERR_SET_OUTPUTFILEPATH);
        if (ret == MCC_OK && !(m_out = fopen(m_outPath, "wb"))) ret = fail(MCC_ERR_SET_OUTPUTFILEPATH);
        m_bPrepared = ret == MCC_OK;
    }
    free(in);
    if (ret != MCC_OK) close_files(0);
    pthread_mutex_unlock(&m_lock);
    return ret;
}

int MCC_Run(void)
{
    int ret = MCC_OK;
    pthread_mutex_lock(&m_lock);
    if (!m_bInit) ret = fail(MCC_ERR_INIT);
    else if (m_state == MCC_RUNNING) ret = fail(MCC_ERR_METHOD_CALL);
    else if (!m_bPrepared) ret = fail(MCC_ERR_NOTPREPARE);
    else {
        if (m_bThread) { pthread_join(m_thread, NULL); m_bThread = 0; }
        m_done = 0;
        m_bStop = 0;
        m_state = MCC_RUNNING;
        if (pthread_create(&m_thread, NULL, convert_thread, NULL) != 0) {
            m_state = MCC_OK;
            ret = fail(MCC_ERR_START);
        } else m_bThread = 1;
    }
    pthread_mutex_unlock(&m_lock);
    return ret;
}

/* Cancels a running job; its unfinished output is removed. */
int MCC_Stop(void)
{
    pthread_mutex_lock(&m_lock);
    int bRunning = m_state == MCC_RUNNING;
    stop_job();
    if (bRunning) close_files(0);
    pthread_mutex_unlock(&m_lock);
    return MCC_OK;
}

int MCC_Terminate(void)
{
    pthread_mutex_lock(&m_lock);
    int bRunning = m_state == MCC_RUNNING;
    stop_job();
    close_files(!bRunning && !m_bPrepared);
    m_bInit = 0;
    m_state = MCC_OK;
    pthread_mutex_unlock(&m_lock);
    return MCC_OK;
}

int MCC_GetProgress(int *progress)
{
    if (!progress) return fail(MCC_ERR_NULLPARAM);
    pthread_mutex_lock(&m_lock);
    *progress = m_total ? (int)(m_done * 100 / m_total) : (m_state == MCC_RUNNING ? 0 : 100);
    pthread_mutex_unlock(&m_lock);
    return MCC_OK;
}

int MCC_GetState(void)
{
    pthread_mutex_lock(&m_lock);
    int state = (int)m_state;
    pthread_mutex_unlock(&m_lock);
    return state;
}

int MCC_GetError(void)
{
    pthread_mutex_lock(&m_lock);
    int err = (int)m_lastError;
    pthread_mutex_unlock(&m_lock);
    return err;
}
