/*
 * Names the states a logger can be in, including push-to-start waiting.
 */
namespace EasyLogUSB
{
    public enum LoggerStatus
    {
        Stopped,
        Logging,
        Delayed,
        WaitingForPushToStart,
        PushStartModeStarted
    }
}
