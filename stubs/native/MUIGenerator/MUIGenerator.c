/* Stand-in for MUIGenerator.dll, the stream index (VES) generator that MUI wraps.
 * Plain: DoGenerate writes the VES as a text file of key=value lines (its own format): video units
 * are the pictures found by their start codes, each of the ticks of the rate that the ES gives
 * (MPEG-2 sequence header, AVC SPS timing; else 29.97 Hz), LPCM units are 1/200 s
 * frames of the WAV's samples. The VES info calls read that file back, StartRange writes a cut of it.
 * Strings handed to Mono are malloc'd; a key the VES doesn't hold gives "". */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <unistd.h>
#include <pthread.h>

typedef int (*MUIDLLCallBack)(unsigned char mode, int itemNo, int per, const char *msg);

/* The managed structs as marshalled (bool fields are 4-byte BOOLs). */
typedef struct {
	char *esPath; int type; int lpcmSampleFrequency, lpcmSampleSize, lpcmChAssign, lpcmMultiChAssign;
	int ccSpec; int ccMode; char *ccPath; unsigned char ccTC_h, ccTC_m, ccTC_s, ccTC_f; int ccTC_type;
	int dtshdSmoothMode, dtshdSmoothFrameStart, dtshdSmoothFrameEnd;
} StMUIESItem;
typedef struct {
	int version; unsigned char subVersion; int esType; long long startUpTS, duration;
	int unitCount, GOPCount, closedGOPCount, multiChAssign, multiFileCount, multiChNo; char *videoUsage;
} StVesInfo;
typedef struct {
	int type, size; long long offsetInFile; char *esName; long long DTS; int DTS_ext; long long PTS; int PTS_ext;
	int closedGOP, sequenceEnd, beginningOfGop, stillFlag; unsigned char TFF, RFF; int cc_Previous, cc_Current;
} StUnitInfo;

enum { ES_MPEG2 = 0x0100, ES_AVC = 0x0101, ES_LPCM = 0x0202, MAX_ITEMS = 16, MAX_KEYS = 64, MAX_HANDLES = 64 };
enum { E_INV_PARAM = 3, E_IO = 4, E_ABORTED = 6 };

static MUIDLLCallBack g_cb;
static char *g_vesPath;
static long long g_startPTS;
static char *g_items[MAX_ITEMS];
static int g_types[MAX_ITEMS], g_count;
static int g_err;
static char g_errStr[1024];

/* A VES read back: its key=value lines. */
typedef struct { int used, n; char *key[MAX_KEYS], *val[MAX_KEYS]; } Ves;
static Ves g_ves[MAX_HANDLES];
static pthread_mutex_t g_mx = PTHREAD_MUTEX_INITIALIZER;

static void set_error(int code, const char *msg, const char *path)
{
	g_err = code;
	snprintf(g_errStr, sizeof g_errStr, "%s: %s", msg, path ? path : "");
}

/* The callers' Windows paths: backslashes are folder separators. */
static char *local_path(const char *p)
{
	char *s = strdup(p ? p : ""), *c;
	for (c = s; *c; c++) if (*c == '\\') *c = '/';
	return s;
}

static FILE *open_path(const char *p, const char *mode)
{
	char *s = local_path(p);
	FILE *f = fopen(s, mode);
	free(s);
	return f;
}

static const char *base_name(const char *p)
{
	const char *b = p, *c;
	for (c = p; *c; c++) if (*c == '/' || *c == '\\') b = c + 1;
	return b;
}

static unsigned char *read_all(const char *path, long *len)
{
	FILE *f = open_path(path, "rb");
	unsigned char *buf;
	if (!f) return NULL;
	fseek(f, 0, SEEK_END); *len = ftell(f); fseek(f, 0, SEEK_SET);
	buf = malloc(*len + 1);
	if (fread(buf, 1, *len, f) != (size_t)*len) { free(buf); buf = NULL; }
	fclose(f);
	return buf;
}

/* Pictures of a video ES: MPEG-2 picture start codes; AVC access unit delimiters, else slices that begin a picture. */
static long count_pictures(const unsigned char *b, long n, int type)
{
	long i, pics = 0, aud = 0, slices = 0;
	for (i = 0; i + 4 < n; i++) {
		if (b[i] || b[i + 1] || b[i + 2] != 1) continue;
		if (type == ES_MPEG2) { if (b[i + 3] == 0x00) pics++; continue; }
		int nal = b[i + 3] & 0x1F;
		if (nal == 9) aud++;
		else if ((nal == 1 || nal == 5) && (b[i + 4] & 0x80)) slices++; /* first_mb_in_slice == 0 */
	}
	return type == ES_MPEG2 ? pics : (aud ? aud : slices);
}

/* A bit reader over an AVC NAL unit's payload (emulation prevention bytes already taken out). */
typedef struct { const unsigned char *b; long n, pos; } Bits;
static unsigned bit(Bits *r) { unsigned v = r->pos < r->n * 8 ? (r->b[r->pos >> 3] >> (7 - (r->pos & 7))) & 1 : 0; r->pos++; return v; }
static unsigned bits(Bits *r, int k) { unsigned v = 0; while (k--) v = v << 1 | bit(r); return v; }
static unsigned ue(Bits *r) { int z = 0; while (!bit(r) && z < 31) z++; return (1u << z) - 1 + bits(r, z); }
static int se(Bits *r) { unsigned k = ue(r); return k & 1 ? (int)((k + 1) / 2) : -(int)(k / 2); }

/* 90 kHz ticks per frame from an AVC SPS's VUI timing (time_scale / 2 num_units_in_tick frames a
 * second), 0 if it has none. */
static long sps_ticks(Bits *r)
{
	unsigned profile = bits(r, 8), cf = 1, i, j, num, scale;
	int last, next;
	bits(r, 16); ue(r);
	if (profile == 100 || profile == 110 || profile == 122 || profile == 244 || profile == 44 || profile == 83 || profile == 86
	    || profile == 118 || profile == 128 || profile == 138 || profile == 139 || profile == 134 || profile == 135) {
		if ((cf = ue(r)) == 3) bit(r);
		ue(r); ue(r); bit(r);
		if (bit(r)) for (i = 0; i < (cf != 3 ? 8u : 12u); i++) if (bit(r))   /* scaling lists */
			for (j = 0, last = next = 8; j < (i < 6 ? 16u : 64u); j++) { if (next) next = (last + se(r) + 256) % 256; if (next) last = next; }
	}
	ue(r);
	if ((i = ue(r)) == 0) ue(r);   /* pic_order_cnt_type */
	else if (i == 1) { bit(r); se(r); se(r); for (j = ue(r); j; j--) se(r); }
	ue(r); bit(r); ue(r); ue(r);
	if (!bit(r)) bit(r);           /* frame_mbs_only_flag */
	bit(r);
	if (bit(r)) { ue(r); ue(r); ue(r); ue(r); }   /* cropping */
	if (!bit(r)) return 0;         /* no VUI */
	if (bit(r) && bits(r, 8) == 255) bits(r, 32);
	if (bit(r)) bit(r);
	if (bit(r)) { bits(r, 4); if (bit(r)) bits(r, 24); }
	if (bit(r)) { ue(r); ue(r); }
	if (!bit(r)) return 0;         /* no timing info */
	num = bits(r, 32); scale = bits(r, 32);
	return scale ? (long)(180000.0 * num / scale + 0.5) : 0;
}

/* 90 kHz ticks per picture at the rate that the ES gives: the frame_rate_code of an MPEG-2 sequence
 * header or the VUI timing of an AVC SPS (rounded to whole ticks); 3003 (29.97 Hz) if it gives none. */
static long picture_ticks(const unsigned char *b, long n, int type)
{
	static const long mpeg2[16] = { 0, 3754, 3750, 3600, 3003, 3000, 1800, 1502, 1500 };
	long i, k, t = 0;
	for (i = 0; i + 8 < n && !t; i++) {
		if (b[i] || b[i + 1] || b[i + 2] != 1) continue;
		if (type == ES_MPEG2 && b[i + 3] == 0xB3) t = mpeg2[b[i + 7] & 0x0F];
		else if (type == ES_AVC && (b[i + 3] & 0x1F) == 7) {
			unsigned char *p = malloc(n - i);
			Bits r = { p, 0, 0 };
			for (k = i + 4; k < n && !(k + 2 < n && !b[k] && !b[k + 1] && b[k + 2] == 1); k++)
				if (!(k >= i + 6 && b[k] == 3 && !b[k - 1] && !b[k - 2])) p[r.n++] = b[k];
			t = sps_ticks(&r);
			free(p);
		}
	}
	return t ? t : 3003;
}

static int le16(const unsigned char *p) { return p[0] | p[1] << 8; }
static long le32(const unsigned char *p) { return (long)((uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 | (uint32_t)p[3] << 24); }

/* LPCM channel_assignment code for a channel count (1 mono, 3 stereo ... 11 for 8 channels). */
static int ch_assign(int ch)
{
	static const int code[] = { 0, 1, 3, 4, 7, 8, 9, 10, 11 };
	return ch >= 1 && ch <= 8 ? code[ch] : 0;
}

/* Units of a WAV: its samples in 1/200 s frames; fills the channel assignment. */
static long wav_units(const unsigned char *b, long n, int *assign)
{
	long pos = 12, rate = 0, data = -1;
	int ch = 0, bits = 0;
	if (n < 12 || memcmp(b, "RIFF", 4) || memcmp(b + 8, "WAVE", 4)) return -1;
	while (pos + 8 <= n) {
		long size = le32(b + pos + 4);
		if (!memcmp(b + pos, "fmt ", 4) && pos + 24 <= n) { ch = le16(b + pos + 10); rate = le32(b + pos + 12); bits = le16(b + pos + 22); }
		else if (!memcmp(b + pos, "data", 4)) { data = size < n - pos - 8 ? size : n - pos - 8; break; }
		pos += 8 + size + (size & 1);
	}
	if (data < 0 || !ch || !rate || !bits) return -1;
	*assign = ch_assign(ch);
	return data / (ch * bits / 8) * 200 / rate;
}

static void put(FILE *f, const char *key, long long v) { fprintf(f, "%s=%lld\n", key, v); }

/* Writes a VES of one ES: units of ticks each from start. */
static int write_ves(const char *path, int type, const char *esName, long long start, long units, long ticks, long offset, int assign)
{
	FILE *f = open_path(path, "w");
	if (!f) return 0;
	fprintf(f, "ESType=%04X\n", type);
	put(f, "StartUpTS", start); put(f, "Playable_Duration", units * ticks); put(f, "EndPTSBase", start + units * ticks);
	put(f, "ESCount", 1); put(f, "UnitCount", units); put(f, "UnitTicks", ticks);
	fprintf(f, "ESName[0]=%s\n", esName);
	put(f, "StartPTS[0]", start); put(f, "Duration[0]", units * ticks);
	put(f, "UnitOffset[0]", offset); put(f, "UnitCount[0]", units); put(f, "FrameCount[0]", units);
	if (type == ES_LPCM) put(f, "LPCM_ChannelAssign", assign);
	fclose(f);
	return 1;
}

void Init(void) { g_count = 0; g_err = 0; g_errStr[0] = 0; }
void Terminate(void) { int i; for (i = 0; i < g_count; i++) free(g_items[i]); g_count = 0; }
void SetCallBack(MUIDLLCallBack pf, int reserved) { g_cb = pf; }
int SetErrChkOption(int att, int onoff) { return 1; }
void ClearLPCMMultiInfo(void) { }

void SetVESParam(const char *path, long long startPTS, int outText, int chAssign)
{
	free(g_vesPath);
	g_vesPath = strdup(path ? path : "");
	g_startPTS = startPTS;
}

int AddESItem(StMUIESItem item, const char *subStream)
{
	if (g_count >= MAX_ITEMS) { set_error(E_INV_PARAM, "Too many ES items", item.esPath); return 0; }
	g_items[g_count] = strdup(item.esPath ? item.esPath : "");
	g_types[g_count++] = item.type;
	return 1;
}

/* Indexes the first ES item into the VES, reporting progress through the callback. */
int DoGenerate(void)
{
	long len = 0, units, ticks = 3003;
	int assign = 0, per;
	unsigned char *b;
	if (!g_count) { set_error(E_INV_PARAM, "No ES item", g_vesPath); return 0; }
	if (!(b = read_all(g_items[0], &len))) { set_error(E_IO, "The ES could not be read", g_items[0]); return 0; }
	if (g_types[0] == ES_LPCM) { units = wav_units(b, len, &assign); ticks = 450; }
	else if (g_types[0] == ES_MPEG2 || g_types[0] == ES_AVC) { units = count_pictures(b, len, g_types[0]); ticks = picture_ticks(b, len, g_types[0]); }
	else units = -1;
	free(b);
	if (units <= 0) { set_error(E_INV_PARAM, "No units found in the ES", g_items[0]); return 0; }
	for (per = 0; per <= 100; per += 5) {
		if (g_cb && !g_cb(0, 0, per, NULL)) { set_error(E_ABORTED, "Aborted", g_vesPath); return 0; }
		usleep(20000);
	}
	if (!write_ves(g_vesPath, g_types[0], base_name(g_items[0]), g_startPTS, units, ticks, 0, assign)) {
		set_error(E_IO, "The VES could not be written", g_vesPath);
		return 0;
	}
	return 1;
}

int GetErrorCode(void) { return g_err; }
char *GetErrorString(void) { return strdup(g_errStr); }
char *GetExecutingPath(void) { return strdup(g_vesPath ? g_vesPath : ""); }

static const char *find(const Ves *v, const char *key)
{
	int i;
	for (i = 0; i < v->n; i++) if (!strcmp(v->key[i], key)) return v->val[i];
	return NULL;
}

static long long num(const Ves *v, const char *key) { const char *s = find(v, key); return s ? atoll(s) : 0; }

static Ves *get(int h) { return h >= 0 && h < MAX_HANDLES && g_ves[h].used ? &g_ves[h] : NULL; }

int CreateVesInfo(const char *path)
{
	char line[2048], *eq;
	int h;
	FILE *f = open_path(path, "r");
	if (!f) { set_error(E_IO, "The VES could not be opened", path); return -1; }
	pthread_mutex_lock(&g_mx);
	for (h = 0; h < MAX_HANDLES && g_ves[h].used; h++) ;
	if (h == MAX_HANDLES) { pthread_mutex_unlock(&g_mx); fclose(f); set_error(E_INV_PARAM, "Too many VES opened", path); return -1; }
	g_ves[h].used = 1; g_ves[h].n = 0;
	pthread_mutex_unlock(&g_mx);
	while (fgets(line, sizeof line, f) && g_ves[h].n < MAX_KEYS) {
		line[strcspn(line, "\r\n")] = 0;
		if (!(eq = strchr(line, '='))) continue;
		*eq = 0;
		g_ves[h].key[g_ves[h].n] = strdup(line);
		g_ves[h].val[g_ves[h].n++] = strdup(eq + 1);
	}
	fclose(f);
	return h;
}

void DeleteVesInfo(int h)
{
	Ves *v = get(h);
	int i;
	if (!v) return;
	for (i = 0; i < v->n; i++) { free(v->key[i]); free(v->val[i]); }
	pthread_mutex_lock(&g_mx);
	v->used = 0;
	pthread_mutex_unlock(&g_mx);
}

int GetVesInfo(int h, StVesInfo *info)
{
	Ves *v = get(h);
	const char *t;
	if (!v) { set_error(E_INV_PARAM, "No such VES handle", NULL); return 0; }
	info->version = 1; info->subVersion = 0;
	info->esType = (t = find(v, "ESType")) ? (int)strtol(t, NULL, 16) : 0;
	info->startUpTS = num(v, "StartUpTS"); info->duration = num(v, "Playable_Duration");
	info->unitCount = (int)num(v, "UnitCount");
	return 1;
}

int GetVesEsCount(int h) { Ves *v = get(h); return v ? (int)num(v, "ESCount") : -1; }

char *GetVesEsName(int h, int no)
{
	char key[64];
	Ves *v = get(h);
	const char *s;
	snprintf(key, sizeof key, "ESName[%d]", no);
	return v && (s = find(v, key)) ? strdup(s) : NULL;
}

/* A tag ending in '=' asks for the whole "key=value" line, any other tag for the bare value. */
char *GetVesParamString(int h, const char *tag)
{
	char key[256], *r;
	size_t n = strlen(tag);
	Ves *v = get(h);
	const char *val;
	int whole = 0;
	if (!v || n == 0 || n >= sizeof key) return strdup("");
	strcpy(key, tag);
	if (key[n - 1] == '=') {
		key[n - 1] = 0;
		whole = 1;
	}
	if (!(val = find(v, key))) return strdup("");
	if (!whole) return strdup(val);
	r = malloc(strlen(key) + strlen(val) + 2);
	sprintf(r, "%s=%s", key, val);
	return r;
}

int GetVirtualUnitInfo(int h, int no, StUnitInfo *info, int mode)
{
	Ves *v = get(h);
	if (!v || no < 0 || no >= num(v, "UnitCount")) { set_error(E_INV_PARAM, "No such unit", NULL); return 0; }
	info->PTS = info->DTS = num(v, "StartUpTS") + no * num(v, "UnitTicks");
	info->type = no % 15 == 0 ? 1 : 2; /* FR_I at each 15-unit GOP, else FR_P */
	info->beginningOfGop = no % 15 == 0;
	info->closedGOP = no == 0;
	return 1;
}

/* The last unit whose PTS is at or before pts. */
int FindUnit(int h, long long pts, int frameType, unsigned int flag, long long range)
{
	Ves *v = get(h);
	long long start, ticks, count, idx;
	if (!v) { set_error(E_INV_PARAM, "No such VES handle", NULL); return -1; }
	start = num(v, "StartUpTS"); ticks = num(v, "UnitTicks"); count = num(v, "UnitCount");
	if (pts < start || ticks <= 0 || count <= 0) { set_error(E_INV_PARAM, "No unit at this PTS", NULL); return -1; }
	idx = (pts - start) / ticks;
	return (int)(idx < count ? idx : count - 1);
}

/* Cuts unitCount units from unitOffset into a new VES. */
int StartRange(const char *src, const char *dst, int unitOffset, int unitCount, int outText)
{
	int h = CreateVesInfo(src), ok;
	Ves *v;
	const char *name, *t;
	if (h < 0) return 0;
	v = get(h);
	if (unitOffset < 0 || unitCount <= 0 || unitOffset + unitCount > num(v, "UnitCount")) {
		DeleteVesInfo(h);
		set_error(E_INV_PARAM, "The range is outside the VES", src);
		return 0;
	}
	name = find(v, "ESName[0]");
	t = find(v, "ESType");
	ok = write_ves(dst, t ? (int)strtol(t, NULL, 16) : 0, name ? name : "", num(v, "StartUpTS") + unitOffset * num(v, "UnitTicks"),
		unitCount, num(v, "UnitTicks"), num(v, "UnitOffset[0]") + unitOffset, (int)num(v, "LPCM_ChannelAssign"));
	DeleteVesInfo(h);
	if (!ok) set_error(E_IO, "The VES could not be written", dst);
	return ok;
}
