// Stand-in for the game's native runtime (the host), not the real one. The caller that plays the
// game's part (the tests, the example) declares native classes, fields and methods on it; it does
// the work of the native functions that the Il2CppInterop replacement hands on to, on unmanaged
// memory. An object is a header holding its class pointer, then one pointer-sized slot per field.
// It holds no class of its own.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Host;

/// <summary>A native method: receives the instance (zero for a static method) and the argument array.</summary>
public unsafe delegate IntPtr MethodBody(IntPtr instance, IntPtr* args);

public static unsafe class NativeRuntime
{
    /// <summary>Bytes before an object's data: the pointer to its class.</summary>
    public static readonly int HeaderSize = IntPtr.Size;

    private sealed class NativeClass
    {
        public string Assembly, Namespace, Name;
        public IntPtr Outer;
        public int Size = HeaderSize;
        public readonly Dictionary<string, IntPtr> Fields = new();
        public readonly Dictionary<int, IntPtr> Methods = new();
    }

    private static readonly Dictionary<IntPtr, NativeClass> classes = new();
    private static readonly Dictionary<IntPtr, MethodBody> bodies = new();

    private static IntPtr Allocate(int size) => (IntPtr)NativeMemory.AllocZeroed((nuint)size);

    // Declaring: each call gives back what an earlier call with the same names declared.

    public static IntPtr DefineClass(string assembly, string ns, string name) => Define(assembly, ns, name, IntPtr.Zero);

    public static IntPtr DefineNestedClass(IntPtr outer, string name) => Define(null, null, name, outer);

    private static IntPtr Define(string assembly, string ns, string name, IntPtr outer)
    {
        var klass = FindClass(assembly, ns, name, outer);
        if (klass == IntPtr.Zero)
        {
            klass = Allocate(1);
            classes[klass] = new NativeClass { Assembly = assembly, Namespace = ns, Name = name, Outer = outer };
        }
        return klass;
    }

    /// <summary>A field handle is a block of two slots: the field's offset in an instance, and its static value.</summary>
    public static IntPtr DefineField(IntPtr klass, string name)
    {
        var c = classes[klass];
        if (!c.Fields.TryGetValue(name, out var field))
        {
            c.Fields[name] = field = Allocate(2 * IntPtr.Size);
            *(IntPtr*)field = c.Size;
            c.Size += IntPtr.Size;
        }
        return field;
    }

    /// <summary>Declares the method with this token, or gives an existing one a new body.</summary>
    public static IntPtr DefineMethod(IntPtr klass, int token, MethodBody body)
    {
        var c = classes[klass];
        if (!c.Methods.TryGetValue(token, out var method))
            c.Methods[token] = method = Allocate(1);
        bodies[method] = body;
        return method;
    }

    // Lookups: zero when there is no such class, field or method.

    public static IntPtr FindClass(string assembly, string ns, string name, IntPtr outer)
    {
        foreach (var (klass, c) in classes)
            if (c.Assembly == assembly && c.Namespace == ns && c.Name == name && c.Outer == outer)
                return klass;
        return IntPtr.Zero;
    }

    public static IntPtr FindField(IntPtr klass, string name) =>
        classes.TryGetValue(klass, out var c) && c.Fields.TryGetValue(name, out var field) ? field : IntPtr.Zero;

    public static IntPtr FindMethod(IntPtr klass, int token) =>
        classes.TryGetValue(klass, out var c) && c.Methods.TryGetValue(token, out var method) ? method : IntPtr.Zero;

    // Objects, fields and calls.

    /// <summary>Allocates a zeroed instance of the class; runs no constructor.</summary>
    public static IntPtr NewObject(IntPtr klass)
    {
        var obj = Allocate(classes[klass].Size);
        *(IntPtr*)obj = klass;
        return obj;
    }

    /// <summary>A boxed value, such as the bool that a native method returns.</summary>
    public static IntPtr Box<T>(T value) where T : unmanaged
    {
        var obj = Allocate(HeaderSize + sizeof(T));
        *(T*)Unbox(obj) = value;
        return obj;
    }

    public static IntPtr Unbox(IntPtr obj) => obj + HeaderSize;

    public static uint FieldOffset(IntPtr field) => (uint)*(IntPtr*)field;

    public static IntPtr GetStatic(IntPtr field) => ((IntPtr*)field)[1];

    public static void SetStatic(IntPtr field, IntPtr value) => ((IntPtr*)field)[1] = value;

    public static void WriteField(IntPtr address, IntPtr value) => *(IntPtr*)address = value;

    /// <summary>Runs the method's body; an exception that it throws comes back through exception.</summary>
    public static IntPtr Invoke(IntPtr method, IntPtr instance, IntPtr* args, out IntPtr exception)
    {
        var body = bodies[method];
        exception = IntPtr.Zero;
        try
        {
            return body(instance, args);
        }
        catch (Exception e)
        {
            exception = Allocate(HeaderSize + IntPtr.Size);
            *(IntPtr*)Unbox(exception) = NewString(e.Message);
            return IntPtr.Zero;
        }
    }

    public static string ExceptionMessage(IntPtr exception) => StringText(*(IntPtr*)Unbox(exception));

    /// <summary>A native string: the header, the length, then the UTF-16 characters.</summary>
    public static IntPtr NewString(string text)
    {
        var str = Allocate(HeaderSize + sizeof(int) + 2 * text.Length);
        *(int*)Unbox(str) = text.Length;
        text.AsSpan().CopyTo(new Span<char>((byte*)Unbox(str) + sizeof(int), text.Length));
        return str;
    }

    public static string StringText(IntPtr str) => new string((char*)((byte*)Unbox(str) + sizeof(int)), 0, *(int*)Unbox(str));
}
