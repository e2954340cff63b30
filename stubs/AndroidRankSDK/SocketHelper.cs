// Stand-in for the rating tablet's socket layer: the states it reports and their callback.
public class SocketHelper
{
    public enum WKSTATE
    {
        Inited,
        Timeout,
        Closed
    }

    public delegate void DG_CallBack(WKSTATE stage, int ret, string errMsg, byte[] data);
}
