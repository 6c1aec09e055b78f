/*
 * Wraps a byte of bit flags for the available form types, and each Is property tests one bit; for
 * example, 0x05 gives IsNormal and IsSimple true and IsTablet false. ToString returns the byte in
 * decimal, here "5".
 */
namespace Utilities
{
  public class FormsAvailable
  {
    public const byte TypeNormal = 0x01;
    public const byte TypeTablet = 0x02;
    public const byte TypeSimple = 0x04;

    private byte _FormTypes;

    public FormsAvailable(byte formsAvailable)
    {
      _FormTypes = formsAvailable;
    }

    public bool IsNormal
    {
      get
      {
        return ((_FormTypes & TypeNormal) == TypeNormal);
      }
    }

    public bool IsTablet
    {
      get
      {
        return ((_FormTypes & TypeTablet) == TypeTablet);
      }
    }

    public bool IsSimple
    {
      get
      {
        return ((_FormTypes & TypeSimple) == TypeSimple);
      }
    }

    public override string ToString()
    {
      return _FormTypes.ToString();
    }
  }
}
