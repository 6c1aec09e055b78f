/*
 * Carries an optional workgroup name as an argument object; Empty builds a new instance on each
 * call, with Workgroup null.
 */
namespace Foundation.Interfaces
{
  public class XmlArgs
  {
    public XmlArgs() { }

    public XmlArgs(string workgroup) { this.Workgroup = workgroup; }

    public static XmlArgs Empty
    {
      get { return new XmlArgs(); }
    }

    public string Workgroup
    {
      get;
      set;
    }
  }
}
