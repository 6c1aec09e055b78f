/*
 * Identifies a form by three numbers, a node address, an index and an object address, written as
 * the text "node,vd,obj". FromString and IsValid parse that text and ToString writes it. Equality
 * and hashing compare the three parts by value, so two separately built ids with the same numbers
 * match.
 */
using System;

namespace Utilities
{
  public class FormId : IQNetAddress
  {
    public static readonly string UNINITIALIZED_ID = "0,0,0";

    #region IQNetAddress Implementation

    /// <summary>
    /// Null or empty input gives null. Parts beyond the third are ignored, too few parts throw
    /// IndexOutOfRangeException, and non-numeric or out-of-range parts throw; for example "1,300,2"
    /// fails because 300 does not fit in a byte.
    /// </summary>
    public static FormId FromString(string s)
    {
      if (string.IsNullOrEmpty(s))
      {
        return null;
      }
      string[] components = s.Split(',');
      ushort nodeAddress = Convert.ToUInt16(components[0]);
      byte vdIndex = Convert.ToByte(components[1]);
      uint objectAddress = Convert.ToUInt32(components[2]);
      return new FormId(nodeAddress, vdIndex, objectAddress);
    }

    public FormId(ushort nodeAddress, byte vdIndex, uint ObjectAddress)
    {
      this.node = nodeAddress;
      this.vd = vdIndex;
      this.Obj = ObjectAddress;
    }

    public FormId(FormId source)
    {
      node = source.node;
      vd = source.vd;
      obj = source.obj;
    }

    /// <summary>
    /// Needs exactly three parts that each parse into their type. "1,2" and "1,2,3,4" give false,
    /// and so does "1,256,3", because the conversion error is caught.
    /// </summary>
    public static bool IsValid(string str)
    {
      if (str == null)
      {
        return false;
      }
      string[] components = str.Split(',');
      if (components.GetLength(0) == 3)
      {
        try
        {
          Convert.ToUInt16(components[0]);
          Convert.ToByte(components[1]);
          Convert.ToUInt32(components[2]);
          return true;
        }
        catch (Exception)
        {
        }
      }
      return false;
    }

    public override bool Equals(object o)
    {
      if (!(o is IQNetAddress))
      {
        return false;
      }
      IQNetAddress address = (IQNetAddress)o;
      return (node == address.node && vd == address.vd && Obj == address.Obj);
    }

    /// <summary>
    /// Both operands are cast to object so the null checks compare references instead of calling
    /// this operator again.
    /// </summary>
    public static bool operator ==(FormId id1, FormId id2)
    {
      object obj1 = id1;
      object obj2 = id2;
      if (obj2 == null)
      {
        if (obj1 == null)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      if (obj1 == null)
      {
        return false;
      }
      return (id1.node == id2.node && id1.vd == id2.vd && id1.obj == id2.obj);
    }

    public static bool operator !=(FormId id1, FormId id2)
    {
      return !(id1 == id2);
    }

    /// <summary>
    /// Hashes the text form, so two ids with the same three parts hash alike, as value equality
    /// needs.
    /// </summary>
    public override int GetHashCode()
    {
      string key = this.ToString();
      return key.GetHashCode();
    }

    public bool IsCCPId
    {
      get
      {
        return node == 0 && vd == 0;
      }
    }

    public bool IsProgramPanel
    {
      get
      {
        return obj == 0;
      }
    }
    public override string ToString()
    {
      return (node.ToString() + "," + vd.ToString() + "," + Obj.ToString());
    }

    public bool IsEmpty
    {
      get
      {
        if (node == 0 && vd == 0 && obj == 0)
        {
          return true;
        }
        return false;
      }
    }

    #endregion IQNetAddress Implementation
  }
}
