/* Stand-in for the machine-performance calls of CallUnManagedLib.dll (ECM_MPI), which read an
 * encoder PC's memory, clock and processors over a remote connection. This machine has no such
 * service: Init succeeds, every connection fails (the caller shows its own error), and Get and
 * Delete only keep the session state. */
#include <stdint.h>


typedef struct {
    uint32_t TotalVisibleMemory; /* KB */
    uint32_t TotalClock;         /* MHz */
    int32_t iProcessorNum;
} ECM_MPI_PERFOMANCE;

static int g_mpi_initialized = 0;
static int g_mpi_connected = 0;

int ECMInitMachinePerformanceInfo(void)
{
    g_mpi_initialized = 1;
    g_mpi_connected = 0;
    return 1; /* BOOL: marshalled as a 4-byte int */
}

/* 0 = connected; no remote machine is reachable here, so -1 (not initialized: -2). */
int ECMConnectAyncMachine(const uint16_t *host, const uint16_t *user, const uint16_t *pass)
{
    (void)host; (void)user; (void)pass;
    if (!g_mpi_initialized)
        return -2;
    g_mpi_connected = 0;
    return -1;
}

int ECMGetMachinePerformanceInfo(ECM_MPI_PERFOMANCE *info, uint16_t *name)
{
    (void)info; (void)name;
    return g_mpi_connected != 0;
}

void ECMDeleteMachinePerformanceInfo(void)
{
    g_mpi_initialized = 0;
    g_mpi_connected = 0;
}
