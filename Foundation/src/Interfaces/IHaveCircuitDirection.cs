/*
 * Defines CircuitDirection with display descriptions, LeftToRight as 0 and RightToLeft as 1, plus
 * an interface for getting and setting it.
 */
using System.ComponentModel;

namespace Foundation.Interfaces
{
    public enum CircuitDirection
    {
        [Description("Left to Right")]
        LeftToRight = 0,
        [Description("Right to Left")]
        RightToLeft = 1
    }

    public interface IHaveCircuitDirection
    {
        CircuitDirection CircuitDirection { get; set; }
    }
}
