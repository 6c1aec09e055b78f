/*
 * A parameterless callback that returns a boolean restriction condition.
 */
namespace Foundation.Interfaces
{
    public delegate bool RestrictionCondition();
}
