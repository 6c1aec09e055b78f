/*
 * Enum of tools in which None is the last member, with value 5, so default(Tools) is
 * AccessControl.
 */
namespace Foundation
{
    public enum Tools
    {
        AccessControl,
        CustomControlPanel,
        Scheduler,
        VenueRecall,
        LogicRules,
        None
    }
}
