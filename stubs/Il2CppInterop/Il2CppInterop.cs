// Replacement for the Il2CppInterop runtime library, written from how the wrappers call it, with
// only the members that they call. Its il2cpp_* functions are the game's native runtime's, handed
// on to the stand-in for that runtime (Host.NativeRuntime).
using System;
using System.Runtime.CompilerServices;
using Host;
using Il2CppInterop.Runtime.InteropTypes;

namespace Il2CppInterop.Runtime
{
    public static unsafe class IL2CPP
    {
        /// <summary>The native class; zero when any of the names differs.</summary>
        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            NativeRuntime.FindClass(assemblyName, namespaze, className, IntPtr.Zero);

        public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) =>
            NativeRuntime.FindClass(null, null, nestedTypeName, enclosingType);

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => NativeRuntime.FindField(clazz, fieldName);

        /// <summary>The method with this metadata token; zero when there is none.</summary>
        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => NativeRuntime.FindMethod(clazz, token);

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        /// <summary>The native object; throws for a wrapper with none, before anything is invoked.</summary>
        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
            obj == null || obj.Pointer == IntPtr.Zero ? throw new NullReferenceException() : obj.Pointer;

        public static IntPtr ManagedStringToIl2Cpp(string str) => str == null ? IntPtr.Zero : NativeRuntime.NewString(str);

        public static string Il2CppStringToManaged(IntPtr il2CppString) =>
            il2CppString == IntPtr.Zero ? null : NativeRuntime.StringText(il2CppString);

        public static void FieldWriteWbarrierStub(IntPtr obj, IntPtr targetAddress, IntPtr value) => NativeRuntime.WriteField(targetAddress, value);

        public static IntPtr il2cpp_object_new(IntPtr klass) => NativeRuntime.NewObject(klass);

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => NativeRuntime.Unbox(obj);

        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
            // The stand-in has no native static initialisers to run.
        }

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, out IntPtr exc) =>
            NativeRuntime.Invoke(method, obj, (IntPtr*)param, out exc);

        public static uint il2cpp_field_get_offset(IntPtr field) => NativeRuntime.FieldOffset(field);

        public static void il2cpp_field_static_get_value(IntPtr field, void* value) => *(IntPtr*)value = NativeRuntime.GetStatic(field);

        /// <summary>Stores the object pointer that is passed; zero clears the field.</summary>
        public static void il2cpp_field_static_set_value(IntPtr field, void* value) => NativeRuntime.SetStatic(field, (IntPtr)value);
    }

    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;

        // The first read runs T's static constructor, which resolves and stores the pointer, so a
        // nested wrapper finds its outer class even when it is the first wrapper touched.
        static Il2CppClassPointerStore() => RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception) : base(NativeRuntime.ExceptionMessage(exception))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    public static class Il2CppObjectPool
    {
        /// <summary>A wrapper of type T for the native object.</summary>
        public static T Get<T>(IntPtr ptr) where T : Il2CppObjectBase => (T)Activator.CreateInstance(typeof(T), ptr);
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer) => Pointer = pointer;

        /// <summary>The native object; zero for a wrapper with none.</summary>
        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Common.Attributes
{
    /// <summary>The native name of a class whose wrapper name differs from it.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ObfuscatedNameAttribute : Attribute
    {
        public ObfuscatedNameAttribute(string obfuscatedName) => ObfuscatedName = obfuscatedName;

        public string ObfuscatedName { get; }
    }
}
