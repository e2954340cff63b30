// Stand-in for the queuing system SDK's enums, with the names and values the program uses.
namespace QueuingSystemSDK
{
    /// <summary>ticket.STATUS</summary>
    public enum TicketStatus
    {
        已取号 = 0,
        已暂停 = 1,
        已改号 = 2,
        办理暂停 = 3,
        办理中 = 4,
        已办结 = 5,
        已过号 = 6
    }

    /// <summary>The services a window is mapped to (window_service.SERVICE_TYPE). The WinForms
    /// windows and the WPF ones name the same services differently; each pair is one value.</summary>
    public enum ServiceType
    {
        Audio = 0,
        LedWinStandy = 1,
        LedSync = LedWinStandy,
        LedJH = 2,
        PHLed = LedJH,
        LedWinBack = 3,
        WinLed = LedWinBack,
        LedWorking = 4,
        MQ = LedWorking,
        综合服务 = 5,
        综合 = 综合服务
    }

    /// <summary>window_status.STATUS: 1 in use, 2 logged out, 3 paused.</summary>
    public enum WindowStatus
    {
        Using = 1
    }
}
