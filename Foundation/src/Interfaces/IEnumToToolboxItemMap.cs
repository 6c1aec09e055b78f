/*
 * Maps any enum value to a designer toolbox item.
 */
using System;
using System.Drawing.Design;

namespace Foundation.Interfaces
{
    public interface IEnumToToolboxItemMap
    {
        ToolboxItem GetToolboxItem(Enum type);
    }
}
