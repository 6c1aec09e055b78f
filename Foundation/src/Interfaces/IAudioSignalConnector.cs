/*
 * Connector carrying an audio signal, with a signal type, an editable signal name, mute state and
 * optional signal-meter creation.
 */
namespace Foundation.Interfaces
{
    public interface IAudioSignalConnector : IConnector
    {
        SignalType SignalType { get; }

        string SignalName { get; set; }

        bool CanGenerateSignalMeter { get; }

        ISignalMeter GenerateSignalMeter();

        bool IsMuted { get; }
    }
}
