/* Stand-in for the machine-performance calls of CallUnManagedLib.dll (ECM_MPI), which read an
 * encoder PC's memory, clock and processors over a remote connection. This machine has no such
 * service: Init succeeds, every connection fails (the caller shows its own error), so there is
 * never data to get. */
#include <stdint.h>

typedef struct {
    uint32_t TotalVisibleMemory; /* KB */
    uint32_t TotalClock;         /* MHz */
    int32_t iProcessorNum;
} ECM_MPI_PERFOMANCE;

int ECMInitMachinePerformanceInfo(void)
{
    return 1; /* BOOL: marshalled as a 4-byte int */
}

/* 0 = connected; no remote machine is reachable here. */
int ECMConnectAyncMachine(const uint16_t *host, const uint16_t *user, const uint16_t *pass)
{
    (void)host; (void)user; (void)pass;
    return -1;
}

int ECMGetMachinePerformanceInfo(ECM_MPI_PERFOMANCE *info, uint16_t *name)
{
    (void)info; (void)name;
    return 0;
}

void ECMDeleteMachinePerformanceInfo(void)
{
}
