/*
 * Declares two delegate types: one takes a boolean flag, the other only a sender.
 */
namespace Utilities
{
    public delegate void ReaddressAllowedDelegate(bool isAllowed);
    public delegate void QBandwidthConvertHandler(object sender);
}
