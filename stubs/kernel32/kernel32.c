/*
 * Stand-in for the system's kernel32 power status on machines without Windows: fills the power
 * status of a desktop on mains power with no battery. The system status flag (1 while the
 * battery saver is on) is the number in the environment variable SYSTEM_STATUS_FLAG, 0 when unset.
 */
#include <stdlib.h>

typedef struct
{
    unsigned char ACLineStatus;
    unsigned char BatteryFlag;
    unsigned char BatteryLifePercent;
    unsigned char SystemStatusFlag;
    int BatteryLifeTime;
    int BatteryFullLifeTime;
} SystemPowerStatus;

int GetSystemPowerStatus(SystemPowerStatus *status)
{
    const char *flag = getenv("SYSTEM_STATUS_FLAG");

    status->ACLineStatus = 1;
    status->BatteryFlag = 128;
    status->BatteryLifePercent = 255;
    status->SystemStatusFlag = flag != NULL ? (unsigned char)atoi(flag) : 0;
    status->BatteryLifeTime = -1;
    status->BatteryFullLifeTime = -1;
    return 1;
}
