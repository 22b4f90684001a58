using System;
using Host;
using Il2CppInterop.Runtime;
using Il2CppSystem.Diagnostics.Tracing;
using Xunit;

// The stand-in runtime is one per process, and wrappers bind to it once, in their static
// constructors: the test classes take turns on it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

public unsafe class NonEventAttributeTests
{
    private static readonly IntPtr Class = NativeRuntime.DefineClass("mscorlib.dll", "System.Diagnostics.Tracing", "NonEventAttribute");
    private IntPtr constructed;

    public NonEventAttributeTests() =>
        NativeRuntime.DefineMethod(Class, 100677329, (instance, args) => { constructed = instance; return IntPtr.Zero; });

    [Fact]
    public void NewAllocatesAnObjectOfItsClassAndRunsTheNativeConstructorOnIt()
    {
        var attribute = new NonEventAttribute();

        Assert.Equal(Class, *(IntPtr*)attribute.Pointer); // the object's header holds its class
        Assert.Equal(attribute.Pointer, constructed);

        constructed = IntPtr.Zero;
        Assert.Equal(attribute.Pointer, new NonEventAttribute(attribute.Pointer).Pointer);
        Assert.Equal(IntPtr.Zero, constructed);
    }

    [Fact]
    public void AnExceptionFromTheNativeConstructorComesBackWithItsMessage()
    {
        NativeRuntime.DefineMethod(Class, 100677329, (instance, args) => throw new InvalidOperationException("no tracing here"));

        var thrown = Assert.Throws<Il2CppException>(() => new NonEventAttribute());
        Assert.Equal("no tracing here", thrown.Message);
    }
}
