/*
 * Call states stored as int, numbered from waiting = 0 through ranking = 5.
 */
namespace CallClient
{
    public enum CallStatus : int
    {
        waiting,
        calling,
        repeating,
        pause,
        doing,
        ranking
    }
}
