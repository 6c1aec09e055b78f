/*
 * Defines three attributes that can only be placed on properties and hold metadata for code that
 * reads them through reflection. One is a flag with no data, one holds a maximum length, and one
 * holds a default string plus a flag saying whether null is allowed.
 */
using System;

namespace Foundation.Interfaces
{
  [AttributeUsage(AttributeTargets.Property)]
  public class TeltaNexRefreshPropertyGridOnChangedAttribute : Attribute
  {
    public TeltaNexRefreshPropertyGridOnChangedAttribute()
    {
    }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public class TeltaNexLengthConstraintAttribute : Attribute
  {
    private int _maxLength;

    public TeltaNexLengthConstraintAttribute(int maxLength)
    {
      _maxLength = maxLength;
    }

    public int MaxLength
    {
      get
      {
        return _maxLength;
      }
    }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public class TeltaNexDefaultValueStringAttribute : Attribute
  {
    private string _strValue;
    private bool _nullOK; // If true, this property can be set to null, else must be "".

    /// <summary>
    /// The single-argument form leaves NullOK false, so the property is expected to hold an empty
    /// string rather than null.
    /// </summary>
    public TeltaNexDefaultValueStringAttribute(string str)
    {
      _strValue = str;
      _nullOK = false;
    }

    public TeltaNexDefaultValueStringAttribute(string str, bool nullOK)
    {
      _strValue = str;
      _nullOK = nullOK;
    }

    public string Value
    {
      get
      {
        return _strValue;
      }
    }

    public bool NullOK
    {
      get
      {
        return _nullOK;
      }
    }
  }
}
