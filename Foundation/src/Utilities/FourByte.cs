using System;

namespace Utilities
{
  /// <summary>
  /// The four raw in-memory bytes of a 32-bit value. Nothing is swapped implicitly: a caller that
  /// wants network order converts with IPAddress.HostToNetworkOrder first, or calls Twiddle.
  /// </summary>
  public class FourByte
  {
    private readonly byte[] _bytes;

    public FourByte(int value)
    {
      _bytes = BitConverter.GetBytes(value);
    }

    public FourByte(uint value)
    {
      _bytes = BitConverter.GetBytes(value);
    }

    public FourByte(byte[] bytes)
    {
      _bytes = new byte[4];
      Array.Copy(bytes, _bytes, Math.Min(4, bytes.Length));
    }

    public byte this[int index]
    {
      get { return _bytes[index]; }
      set { _bytes[index] = value; }
    }

    public int val
    {
      get { return BitConverter.ToInt32(_bytes, 0); }
    }

    public uint uval
    {
      get { return BitConverter.ToUInt32(_bytes, 0); }
    }

    /// <summary>
    /// Reverses the byte order.
    /// </summary>
    public void Twiddle()
    {
      Array.Reverse(_bytes);
    }

    public byte[] ToByteArray()
    {
      return (byte[])_bytes.Clone();
    }
  }
}
