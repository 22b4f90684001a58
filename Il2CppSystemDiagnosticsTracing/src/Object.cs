/*
 * Roots the wrapper hierarchy: each class passes its native pointer up to Il2CppObjectBase, which
 * stores it as Pointer.
 */
using System;
using Il2CppInterop.Runtime.InteropTypes;
namespace Il2CppSystem;

public class Object : Il2CppObjectBase
{
    public Object(IntPtr pointer) : base(pointer)
    {
    }
}

public class ValueType : Il2CppSystem.Object
{
    public ValueType(IntPtr pointer) : base(pointer)
    {
    }
}

public class Attribute : Il2CppSystem.Object
{
    public Attribute(IntPtr pointer) : base(pointer)
    {
    }
}
