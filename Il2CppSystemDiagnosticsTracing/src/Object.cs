using System;
using Il2CppInterop.Runtime.InteropTypes;
namespace Il2CppSystem;

public class Object : Il2CppObjectBase
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public Object(System.IntPtr pointer) : base(pointer)
    {
    }
}

public class ValueType : global::Il2CppSystem.Object
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public ValueType(System.IntPtr pointer) : base(pointer)
    {
    }
}

public class Attribute : global::Il2CppSystem.Object
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public Attribute(System.IntPtr pointer) : base(pointer)
    {
    }
}
