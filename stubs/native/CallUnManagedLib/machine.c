/* Stand-in for the machine-performance calls of CallUnManagedLib.dll (ECM_MPI), which read an
 * encoder PC's memory, clock and processors over a remote connection. Only this machine is
 * reachable: a connection to an address that names it (localhost, 127.0.0.1 or its host name)
 * succeeds, and the figures are this machine's own, read from /proc/meminfo, /proc/cpuinfo and
 * sysconf (a figure the system doesn't give stays 0). Any other address fails. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef struct {
    uint32_t TotalVisibleMemory; /* KB */
    uint32_t TotalClock;         /* MHz */
    int32_t iProcessorNum;
} ECM_MPI_PERFOMANCE;

int ECMInitMachinePerformanceInfo(void)
{
    return 1; /* BOOL: marshalled as a 4-byte int */
}

/* 0 = connected: the host (UTF-16) names this machine. */
int ECMConnectAyncMachine(const uint16_t *host, const uint16_t *user, const uint16_t *pass)
{
    char name[256], self[256];
    size_t i = 0;
    (void)user; (void)pass;
    for (; host && host[i] && i < sizeof(name) - 1; i++)
        name[i] = host[i] < 128 ? (char)host[i] : '?';
    name[i] = 0;
    if (gethostname(self, sizeof(self)) != 0)
        self[0] = 0;
    self[sizeof(self) - 1] = 0;
    if (strcasecmp(name, "localhost") == 0 || strcmp(name, "127.0.0.1") == 0 || (self[0] && strcasecmp(name, self) == 0))
        return 0;
    return -1;
}

/* The value after "key ... :" of the first line of a /proc file that starts with key; NULL if none. */
static char *proc_value(const char *file, const char *key, char *line, size_t size)
{
    FILE *f = fopen(file, "r");
    char *value = NULL;
    if (!f)
        return NULL;
    while (!value && fgets(line, (int)size, f)) {
        char *colon = strchr(line, ':');
        if (strncmp(line, key, strlen(key)) == 0 && colon) {
            value = colon + 1;
            while (*value == ' ' || *value == '\t')
                value++;
            value[strcspn(value, "\n")] = 0;
        }
    }
    fclose(f);
    return value;
}

/* Fills this machine's figures and its processor name (a buffer of 520 UTF-16 characters). */
int ECMGetMachinePerformanceInfo(ECM_MPI_PERFOMANCE *info, uint16_t *name)
{
    char line[512];
    char *value;
    long n = sysconf(_SC_NPROCESSORS_ONLN);
    size_t i = 0;
    memset(info, 0, sizeof(*info));
    if ((value = proc_value("/proc/meminfo", "MemTotal", line, sizeof(line))))
        info->TotalVisibleMemory = (uint32_t)strtoul(value, NULL, 10);
    if ((value = proc_value("/proc/cpuinfo", "cpu MHz", line, sizeof(line))))
        info->TotalClock = (uint32_t)(strtod(value, NULL) + 0.5);
    info->iProcessorNum = n > 0 ? (int32_t)n : 0;
    if ((value = proc_value("/proc/cpuinfo", "model name", line, sizeof(line))))
        for (; value[i] && i < 519; i++)
            name[i] = (unsigned char)value[i];
    name[i] = 0;
    return 1;
}

void ECMDeleteMachinePerformanceInfo(void)
{
}
