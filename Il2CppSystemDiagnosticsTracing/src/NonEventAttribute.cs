using System;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
namespace Il2CppSystem.Diagnostics.Tracing;

public sealed class NonEventAttribute : global::Il2CppSystem.Attribute
{
    private static readonly System.IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

    /// <summary>
    /// The native object is allocated before its constructor runs, so this wrapper binds to it
    /// first and then invokes the constructor on it.
    /// </summary>
    public unsafe NonEventAttribute() : this(global::Il2CppInterop.Runtime.IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr))
    {
        var ___error = default(System.IntPtr);
        var __params = (void*)null;
        var __result_pointer = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)__params, out ___error);
        // A native exception from the constructor is rethrown here as a managed one.
        Il2CppException.RaiseExceptionIfNecessary(___error);
    }

    static NonEventAttribute()
    {
        Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Diagnostics.Tracing", "NonEventAttribute");
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr);
        // The method is looked up by its metadata token in the class resolved above, so the class
        // pointer must be set first; a null result would make every parameterless construction
        // fail.
        NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<NonEventAttribute>.NativeClassPtr, 100677329);
    }

    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public NonEventAttribute(System.IntPtr pointer) : base(pointer)
    {
    }
}
