using System;

namespace Utilities
{
  /// <summary>
  /// The two raw in-memory bytes of a 16-bit value, b0 first. Nothing is swapped implicitly.
  /// </summary>
  public class TwoByte
  {
    private readonly byte[] _bytes;

    public TwoByte(ushort value)
    {
      _bytes = BitConverter.GetBytes(value);
    }

    public TwoByte(byte[] bytes)
    {
      _bytes = new byte[2];
      Array.Copy(bytes, _bytes, Math.Min(2, bytes.Length));
    }

    public byte this[int index]
    {
      get { return _bytes[index]; }
      set { _bytes[index] = value; }
    }

    public byte b0
    {
      get { return _bytes[0]; }
    }

    public byte b1
    {
      get { return _bytes[1]; }
    }

    public ushort uval
    {
      get { return BitConverter.ToUInt16(_bytes, 0); }
    }

    public byte[] ToByteArray()
    {
      return (byte[])_bytes.Clone();
    }
  }
}
