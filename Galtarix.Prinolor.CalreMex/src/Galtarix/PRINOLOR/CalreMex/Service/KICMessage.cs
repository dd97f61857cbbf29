/*
 * Messages passed over the pipe between the service and its importer processes. A request carries
 * only a message code, and a response adds a status value in Param. Each type can also be built
 * empty and filled in afterwards.
 */
namespace Galtarix.Prinolor.CalreMex.Service
{
    public class KICMessageBase
    {
        public eKICMessage Message;

        public KICMessageBase()
        {
        }

        public KICMessageBase(eKICMessage msg)
        {
            Message = msg;
        }
    }

    public class KICMessageRequest : KICMessageBase
    {
        public KICMessageRequest()
        {
        }

        public KICMessageRequest(eKICMessage msg)
            : base(msg)
        {
        }
    }

    public class KICMessageResponse : KICMessageBase
    {
        public eKICStausMessage Param;

        public KICMessageResponse()
        {
        }

        public KICMessageResponse(eKICMessage msg, eKICStausMessage param)
            : base(msg)
        {
            Param = param;
        }
    }
}
