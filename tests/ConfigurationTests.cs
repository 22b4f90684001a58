/*
 * Tests the configuration-loader wrappers against native classes declared on NativeRuntime: the
 * loader, its nested async state machine with three fields, and a static utilities class. Through
 * NativeCalls, each method gets a body that records the token, instance and arguments and answers
 * with returned. The tests check that constructors run the native constructor on a new object,
 * that the state machine's instance calls receive its unboxed data, that its field setters store
 * and clear native pointers, and that results come back as wrappers or null.
 */
using System;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppSystem.Runtime.CompilerServices;
using Unity.Services.Core.Configuration;
using Xunit;
using static Host.NativeRuntime;

namespace Tests;

public unsafe class ConfigurationTests : NativeCalls
{
    private const string Assembly = "Unity.Services.Core.Configuration.dll", Namespace = "Unity.Services.Core.Configuration";
    /// <summary>
    /// Declaring is keyed by names, so these hold the same class pointers that the wrappers later
    /// find by name.
    /// </summary>
    private static readonly IntPtr Loader = DefineClass(Assembly, Namespace, "StreamingAssetsConfigurationLoader");
    /// <summary>
    /// A nested class is matched by its outer class pointer, not by assembly or namespace.
    /// </summary>
    private static readonly IntPtr StateMachine = DefineNestedClass(Loader, "<GetConfigAsync>d__0");
    private static readonly IntPtr State = DefineField(StateMachine, "<>1__state");
    private static readonly IntPtr Builder = DefineField(StateMachine, "<>t__builder");
    private static readonly IntPtr Awaiter = DefineField(StateMachine, "<>u__1");
    private static readonly IntPtr Utils = DefineClass(Assembly, Namespace, "StreamingAssetsUtils");

    /// <summary>
    /// xUnit builds a new instance for each test, so these calls restore recording bodies over any
    /// that an earlier test installed for the same token.
    /// </summary>
    public ConfigurationTests()
    {
        Declare(Loader, 100663323);
        Declare(Loader, 100663324);
        Declare(StateMachine, 100663325);
        // The count tells the recording body how many argument slots to copy; SetStateMachine
        // passes one.
        Declare(StateMachine, 100663326, 1);
        Declare(Utils, 100663327, 1);
    }

    [Fact]
    public void LoaderRunsItsNativeConstructorAndHandsBackTheConfigurationTask()
    {
        var loader = new StreamingAssetsConfigurationLoader();
        Assert.Equal(Loader, *(IntPtr*)loader.Pointer); // the object's header holds its class
        Assert.Equal((100663324, loader.Pointer), (called, instance));

        // Any nonzero pointer will do; the wrapper must hand back that same pointer, and a zero
        // answer must come back as null.
        returned = Box(1);
        Assert.Equal(returned, loader.GetConfigAsync().Pointer);
        Assert.Equal((100663323, loader.Pointer), (called, instance));
        returned = IntPtr.Zero;
        Assert.Null(loader.GetConfigAsync());
    }

    [Fact]
    public void StateMachineRunsOnItsUnboxedData()
    {
        // Loaded anew, this state machine wrapper is the first of its part touched, so it must
        // resolve its outer loader class by itself.
        var first = (Il2CppObjectBase)FreshLoad.New(typeof(StreamingAssetsConfigurationLoader._GetConfigAsync_d__0));
        Assert.Equal(StateMachine, *(IntPtr*)first.Pointer);

        var machine = new StreamingAssetsConfigurationLoader._GetConfigAsync_d__0();
        var seen = 0;
        // State is the first field declared on the state machine, so its offset is HeaderSize and
        // the body writes at self itself.
        DefineMethod(StateMachine, 100663325, (self, args) =>
        {
            // The unboxed data starts after the header; field offsets count from the object's start.
            var state = (int*)(self - HeaderSize + (nint)FieldOffset(State));
            (seen, *state) = (*state, -2);
            return IntPtr.Zero;
        });
        // The setter stores 3; the body reads it back into seen and writes -2, which the getter
        // must then report.
        machine.__1__state = 3;
        machine.MoveNext();
        Assert.Equal((3, -2), (seen, machine.__1__state));

        var builder = new AsyncTaskMethodBuilder<SerializableProjectConfiguration>(Box(1));
        var awaiter = new TaskAwaiter<string>(Box(2));
        (machine.__t__builder, machine.__u__1) = (builder, awaiter);
        // The builder and awaiter fields must give back the pointers stored, and null once null is
        // stored.
        Assert.Equal((builder.Pointer, awaiter.Pointer), (machine.__t__builder.Pointer, machine.__u__1.Pointer));
        (machine.__t__builder, machine.__u__1) = (null, null);
        Assert.Null(machine.__t__builder);
        Assert.Null(machine.__u__1);

        var other = new IAsyncStateMachine(Box(3));
        machine.SetStateMachine(other);
        // An instance call on the value-type state machine receives Unbox(machine.Pointer), not
        // the boxed object.
        Assert.Equal((100663326, Unbox(machine.Pointer), other.Pointer), (called, instance, arguments[0]));
    }

    [Fact]
    public void FileTextHandsTheStaticNativeMethodThePathAndBackItsTask()
    {
        string path = null;
        // A static method gets zero as its instance; the path arrives as a native string and is
        // decoded back.
        DefineMethod(Utils, 100663327, (self, args) => { (instance, path) = (self, StringText(args[0])); return returned; });
        returned = Box(1);

        var task = StreamingAssetsUtils.GetFileTextFromStreamingAssetsAsync("settings/services.json");
        Assert.Equal((IntPtr.Zero, "settings/services.json", returned), (instance, path, task.Pointer));
    }
}
