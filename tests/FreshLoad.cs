using System;
using System.Runtime.Loader;

namespace Tests;

/// <summary>
/// Loads a part's assembly anew, beside the one that the tests share and on the same stand-in, so
/// that the wrapper created is the first of its part touched.
/// </summary>
internal static class FreshLoad
{
    public static object New(Type wrapper)
    {
        var assembly = new AssemblyLoadContext(null, isCollectible: true).LoadFromAssemblyPath(wrapper.Assembly.Location);
        return Activator.CreateInstance(assembly.GetType(wrapper.FullName));
    }
}
