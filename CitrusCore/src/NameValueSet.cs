using System.Collections;

namespace Citrus.Core
{
    /// <summary>
    /// Values of any type by name; a name never set reads null.
    /// </summary>
    public class NameValueSet : Hashtable
    {
    }
}
