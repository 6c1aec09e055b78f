/*
 * An IO card with a settable name and a settable WPF image.
 */
using System;
using System.Windows.Controls;

namespace Foundation.Interfaces
{
    public interface IIOCard
    {
        String IOName { get; set; }
        Image IOImage { get; set; }
    }
}
