using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace MIRIVEL.RuntimeComponent1
{
    /// <summary>
    /// Internal and in its own namespace, so it does not clash with the public MIRIVEL class of
    /// the same name.
    /// </summary>
    class OnlineLockRuntimeComponent
    {
    }
}
