/*********
 * This message tells the dash board that the device count has changeded
 **********/

using Caliburn.Micro;

namespace HiQnetNetworkManager
{
    public class DevicesCountChangedMessage
    {
        /// <summary>
        /// The dashboard shows this only if it parses as a ushort. Negative counts or counts above
        /// 65535 leave the old value showing.
        /// </summary>
        public int DevicesCount { get; set; }

        public DevicesCountChangedMessage() { }
    }

    public class AggregateIsDirtyChangedMessage
    {
        public bool IsDirty { get; set; }

        public AggregateIsDirtyChangedMessage() { }
    }

    public class SaveAsMessage
    {
        public string Pathname { get; set; }

        public SaveAsMessage() { }
    }
}
