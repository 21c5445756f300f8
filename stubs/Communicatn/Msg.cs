// Stand-in for the in-house Communicatn library: message kinds passed to SendTo (frames are sent as given).
namespace Communicatn
{
    public enum Msg
    {
        None,
        MsgAddStr
    }
}
