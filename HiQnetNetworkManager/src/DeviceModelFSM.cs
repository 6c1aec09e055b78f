namespace HiQnetNetworkManager
{
    /// <summary>
    /// This class encapsulates the logic for how to transition the DeviceModel based on one or
    /// more signals to produce a new DeviceModel that is the same other than the state field.
    /// </summary>
    public class DeviceModelFSM : IDeviceModelFSM
    {
        private DevicesViewModel _viewModel;
        private ITCPConnectionStatus _tcpConnectionStatus;

        public DeviceModelFSM(DevicesViewModel viewModel, ITCPConnectionStatus tcpConnectionStatus)
        {
            _viewModel = viewModel;
            _tcpConnectionStatus = tcpConnectionStatus;
        }

        public DeviceStatus Consume(DeviceStatus current, DeviceTransition transition, IDeviceModel device)
        {
            var state = current;

            switch (transition)
            {
                case DeviceTransition.DiscoReceived:
                    switch (current)
                    {
                        case DeviceStatus.InitializingStatus:   // initial state - receiving DISCO for the first time
                            state = DeviceStatus.DiscoveringStatus;
                            break;
                        case DeviceStatus.IPConflictStatus: // conflicted IP's - receiving DISCO for the first time since conflict resolved
                        case DeviceStatus.HiQnetConflictStatus: // conflicted HiQnet's - receiving DISCO for the first time since conflict resolved
                        case DeviceStatus.LockedStatus: // locked device - receiving DISCO for the first time since unlocked
                        case DeviceStatus.DiscoveringStatus:    // retrieving attributes - receiving DISCO for the first time
                            if (device.AttributesReceived && _tcpConnectionStatus.TCPConnectionMade(device.NodeID))
                                state = DeviceStatus.DiscoveredStatus;
                            break;
                    }

                    state = TestForConflictOrLocked(device, state);
                    break;
                case DeviceTransition.RouteAdded:
                    if(state != DeviceStatus.DiscoveredStatus)
                        state = DeviceStatus.DiscoveringStatus;

                    state = TestForConflictOrLocked(device, state); // if added IP conflicts with existing node - mark as Conflicted
                    break;
                case DeviceTransition.RouteRemoved:
                    device.AttributesReceived = false;  // clear the flag so the next DISCO will requery attributes

                    if(current != DeviceStatus.DiscoveringStatus)
                        state = DeviceStatus.InitializingStatus;
                    break;
                case DeviceTransition.HiQnetAddressConflicted:
                    state = DeviceStatus.HiQnetConflictStatus;
                    break;
                case DeviceTransition.TCPConnectionMade:
                    if(device.AttributesReceived)
                    {
                        state = DeviceStatus.DiscoveredStatus;
                        state = TestForConflictOrLocked(device, state); 
                    }
                    break;
                case DeviceTransition.AttributesReceived:
                    device.AttributesReceived = true;   // set the flag so the next DISCO does not require attribute request

                    if (_tcpConnectionStatus.TCPConnectionMade(device.NodeID))
                    {
                        state = DeviceStatus.DiscoveredStatus;
                        state = TestForConflictOrLocked(device, state);
                    }

                    break;
            }

            return state;
        }

        private DeviceStatus TestForConflictOrLocked(IDeviceModel device, DeviceStatus state)
        {
            if (_viewModel.HasIPConflict(device))
                state = DeviceStatus.IPConflictStatus;
            else if (_viewModel.HasIDConflict(device))
                state = DeviceStatus.HiQnetConflictStatus;
            else if (device.IsLocked)
                state = DeviceStatus.LockedStatus;

            return state;
        }
    }
}
