/*
 * Wraps the runtime's NonEventAttribute: the static constructor resolves the native class and
 * constructor once, and the parameterless constructor uses them to allocate and initialise a
 * native instance.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
namespace Il2CppSystem.Diagnostics.Tracing;

public sealed class NonEventAttribute : Il2CppSystem.Attribute
{
    private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// The native object is allocated before the body runs, so the wrapper already holds a pointer
    /// when the native constructor is invoked.
    /// </summary>
    public unsafe NonEventAttribute() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr))
    {
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, out var exc);
        // Turns a native exception, if one was reported, into a managed throw.
        Il2CppException.RaiseExceptionIfNecessary(exc);
    }

    static NonEventAttribute()
    {
        Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Diagnostics.Tracing", "NonEventAttribute");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr);
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr, 100677329);
    }

    public NonEventAttribute(IntPtr pointer) : base(pointer)
    {
    }
}
