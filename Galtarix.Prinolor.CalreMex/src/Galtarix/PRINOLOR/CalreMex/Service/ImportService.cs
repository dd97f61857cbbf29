/*
 * Numeric codes for status requests, stop requests and status responses, plus service states given
 * as distinct power-of-two values.
 */
using Galtarix.Prinolor.CalreMex.Service;

#pragma warning disable 0108


namespace Galtarix.Prinolor.CalreMex.Service
{
    public enum eKICMessage
    {
        RequestStatus = 1001,
        RequestStop = 1002,
        ResponseStatus = 5000
    }

    public enum eKICStausMessage
    {
        Starting = 0x0001,
        Started = 0x0002,
        Stopped = 0x0004,
        StartupError = 0x0008
    }
}
