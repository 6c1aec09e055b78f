/*
 * A menu that exposes its items as a non-generic list.
 */
using System.Collections;

namespace Foundation.Interfaces
{
    public interface IMenu
    {
        IList Items { get; }
    }
}
