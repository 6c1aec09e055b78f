/*
 * Settable description of a master control panel type: assembly class name, DLL name, name, panel
 * genus, supported node addresses as ushorts, and a create command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Foundation.Interfaces
{
    public interface IMasterControlPanelType
    {
        String AssemblyClassName { get; set; }

        ICommand CreateCommand { get; set; }

        String DllName { get; set; }

        String Name { get; set; }

        PanelGenus PanelGenus { get; set; }

        List<ushort> SupportedNodes { get; set; }
    }
}
