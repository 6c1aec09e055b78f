using System.Linq;

namespace Foundation.Interfaces
{
   /// <summary>
   /// A device's serial number (a GUID) as sent in HiQnet messages. Two blocks are equal when
   /// their bytes are.
   /// </summary>
   public class GUID_BLOCK_TYPE
   {
      public const int GUID_LEN = 16;

      public GUID_BLOCK_TYPE()
      {
         Guid = new byte[GUID_LEN];
      }

      /// <summary>
      /// Copies up to 16 bytes; a shorter array is padded with zeros.
      /// </summary>
      public GUID_BLOCK_TYPE(byte[] guid) : this()
      {
         System.Array.Copy(guid, Guid, System.Math.Min(GUID_LEN, guid.Length));
      }

      public byte[] Guid { get; private set; }

      public override bool Equals(object obj)
      {
         GUID_BLOCK_TYPE other = obj as GUID_BLOCK_TYPE;
         return other != null && Guid.SequenceEqual(other.Guid);
      }

      public override int GetHashCode()
      {
         return System.BitConverter.ToInt32(Guid, 0);
      }
   }
}
