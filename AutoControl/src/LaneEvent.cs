/*
 * Delegate type that hands a CSlane instance to its subscribed handlers.
 */
namespace AutoControl
{
    public delegate void LaneEvent(CSlane lane);
}
