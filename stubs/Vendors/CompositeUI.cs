// Stand-in for the Composite UI Application Block (CAB) and its ObjectBuilder, which no registry serves:
// the attributes Pattern Station carries. The start (examples/PatternStationHost) does CAB's part.
using System;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.ObjectBuilder
{
    /// <summary>
    /// Only marks members; unlike ObjectBuilder, nothing here creates the new instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class CreateNewAttribute : Attribute
    {
    }
}
