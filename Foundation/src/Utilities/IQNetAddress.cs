namespace Utilities
{
  /// <summary>
  /// A HiQnet address: node (2 bytes), virtual device (1 byte) and object (3 bytes on the wire).
  /// Two addresses are equal when all three parts are.
  /// </summary>
  public class IQNetAddress
  {
    public ushort node;
    public byte vd;
    public uint obj;

    public IQNetAddress()
    {
    }

    public IQNetAddress(ushort node)
    {
      this.node = node;
    }

    public IQNetAddress(ushort node, byte vd)
    {
      this.node = node;
      this.vd = vd;
    }

    public IQNetAddress(IQNetAddress source)
    {
      node = source.node;
      vd = source.vd;
      obj = source.obj;
    }

    public uint Obj
    {
      get { return obj; }
      set { obj = value; }
    }

    public override bool Equals(object o)
    {
      IQNetAddress address = o as IQNetAddress;
      return address != null && node == address.node && vd == address.vd && obj == address.obj;
    }

    public override int GetHashCode()
    {
      return (node << 16) ^ (vd << 24) ^ (int)obj;
    }

    public override string ToString()
    {
      return node.ToString() + "." + vd.ToString() + "." + obj.ToString("X6");
    }
  }
}
