/*
 * Tests the Sentry wrappers against native classes declared on NativeRuntime: initialization with
 * its static spans and nested closure, integrations, platform info, and the scene-manager tracing
 * integration and API with its closure. The static fields declare classes and fields once. Because
 * xUnit builds a new instance for each test, the constructor re-declares every method through
 * NativeCalls.Declare, so each test starts with bodies that record the token, instance and
 * arguments and return whatever returned holds. The tests cover native constructor calls, static
 * and instance dispatch, field and static-field reads and writes, exceptions carried back as
 * Il2CppException, and throwing before any call for wrappers over a zero pointer.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Sentry;
using Sentry.Extensibility;
using Sentry.Unity;
using UnityEngine;
using Xunit;
using static Host.NativeRuntime;

namespace Tests;

public unsafe class SentryTests : NativeCalls
{
    private const string Assembly = "io.sentry.unity.runtime.dll", Namespace = "Sentry.Unity";
    /// <summary>
    /// Static initializers run before any test; repeating a declaration returns the existing
    /// pointer.
    /// </summary>
    private static readonly IntPtr Initialization = DefineClass(Assembly, Namespace, "SentryInitialization");
    private static readonly IntPtr InitSpan = DefineField(Initialization, "InitSpan");
    private static readonly IntPtr SubSystemRegistrationSpan = DefineField(Initialization, "SubSystemRegistrationSpan");
    /// <summary>
    /// Nested under Initialization, so the wrapper must find its outer class first.
    /// </summary>
    private static readonly IntPtr Closure5 = DefineNestedClass(Initialization, "<>c__DisplayClass5_0");
    private static readonly IntPtr Integrations = DefineClass(Assembly, Namespace, "SentryIntegrations");
    private static readonly IntPtr Info = DefineClass(Assembly, Namespace, "SentryUnityInfo");
    private static readonly IntPtr TracingIntegration = DefineClass(Assembly, Namespace, "SceneManagerTracingIntegration");
    private static readonly IntPtr TracingApi = DefineClass(Assembly, Namespace, "SceneManagerTracingAPI");
    private static readonly IntPtr ApiLogger = DefineField(TracingApi, "_logger");
    private static readonly IntPtr Closure4 = DefineNestedClass(TracingApi, "<>c__DisplayClass4_0");
    /// <summary>
    /// The first field declared on Closure4, so its offset is HeaderSize; the three declared in the
    /// constructor follow it.
    /// </summary>
    private static readonly IntPtr SceneName = DefineField(Closure4, "sceneName");

    public SentryTests()
    {
        // DefineField returns the existing handle for a known name, so repeating these for each
        // test keeps the offsets the wrappers read.
        DefineField(Closure5, "runtimeStartTransaction");
        DefineField(Info, "_il2CppMethods");
        DefineField(TracingIntegration, "Logger");
        foreach (var field in new[] { "transaction", "<>4__this", "span" })
            DefineField(Closure4, field);
        Declare(Initialization, 100663297);
        Declare(Closure5, 100663298);
        Declare(Closure5, 100663299, 1);
        // Six consecutive tokens on Info, among them 100663305, which the constructor calls, and
        // the platform queries.
        for (var token = 100663300; token <= 100663305; token++)
            Declare(Info, token);
        Declare(Integrations, 100663306, 1);
        Declare(TracingIntegration, 100663316, 2);
        Declare(TracingIntegration, 100663317);
        Declare(TracingApi, 100663318, 1);
        Declare(Closure4, 100663320);
        Declare(Closure4, 100663321, 1);
        Declare(Closure4, 100663322, 1);
    }

    [Fact]
    public void InitRunsTheStaticNativeMethodAndItsClosureBinds()
    {
        // Loaded anew, this closure wrapper is the first of its part touched, so it must bind
        // through its outer class itself.
        Assert.Equal(Closure5, *(IntPtr*)((Il2CppObjectBase)FreshLoad.New(typeof(SentryInitialization.__c__DisplayClass5_0))).Pointer);

        var span = Box(1);
        // The body sets the static slot of InitSpan, which the wrapper's getter then reads back as
        // a wrapper.
        DefineMethod(Initialization, 100663297, (self, args) => { instance = self; SetStatic(InitSpan, span); return IntPtr.Zero; });
        SentryInitialization.Init();
        // A static method gets zero as its instance.
        Assert.Equal((IntPtr.Zero, span), (instance, SentryInitialization.InitSpan.Pointer));

        // The static setter writes the wrapper's pointer into the field's static slot.
        SentryInitialization.SubSystemRegistrationSpan = new ISpan(span);
        Assert.Equal(span, GetStatic(SubSystemRegistrationSpan));
        (SentryInitialization.InitSpan, SentryInitialization.SubSystemRegistrationSpan) = (null, null);
        // Storing null writes zero, and a zero slot reads back as null.
        Assert.Equal((IntPtr.Zero, IntPtr.Zero), (GetStatic(InitSpan), GetStatic(SubSystemRegistrationSpan)));
        Assert.Null(SentryInitialization.InitSpan);

        var closure = new SentryInitialization.__c__DisplayClass5_0();
        // Creating the closure allocates an object and runs its native constructor on it.
        Assert.Equal((100663298, closure.Pointer), (called, instance));
        var transaction = new ITransaction(Box(2));
        closure.runtimeStartTransaction = transaction;
        Assert.Equal(transaction.Pointer, closure.runtimeStartTransaction.Pointer);
        var scope = new Scope(Box(3));
        closure._Init_b__0(scope);
        // The closure's own pointer is the instance, and the scope's pointer is the single
        // argument.
        Assert.Equal((100663299, closure.Pointer, scope.Pointer), (called, instance, arguments[0]));
    }

    [Fact]
    public void ConfigureHandsTheStaticNativeMethodTheOptions()
    {
        var options = new SentryUnityOptions(Box(1));
        SentryIntegrations.Configure(options);
        // Static call: zero instance, and the options pointer passed on unchanged.
        Assert.Equal((100663306, IntPtr.Zero, options.Pointer), (called, instance, arguments[0]));
    }

    [Fact]
    public void PlatformQueriesGiveBackWhatTheNativeSideAnswered()
    {
        var info = new SentryUnityInfo();
        // The constructor runs native token 100663305 on the new object.
        Assert.Equal((100663305, info.Pointer), (called, instance));
        // Both answers are tried, so a wrapper that ignored the boxed bool would fail one pass.
        foreach (var answer in new[] { true, false })
        {
            returned = Box(answer);
            Assert.Equal((answer, 100663300), (info.IL2CPP, called));
            Assert.Equal((answer, 100663302), (info.IsKnownPlatform(), called));
            Assert.Equal((answer, 100663303), (info.IsLinux(), called));
        }

        returned = Box(1);
        // An object result comes back wrapped over the same pointer; zero comes back as null.
        Assert.Equal((returned, 100663301), (info.Il2CppMethods.Pointer, called));
        returned = IntPtr.Zero;
        Assert.Null(info.Il2CppMethods);

        var methods = new Il2CppMethods(Box(2));
        // The instance field is written at its offset inside the native object and read back from
        // there.
        info._il2CppMethods = methods;
        Assert.Equal(methods.Pointer, info._il2CppMethods.Pointer);
        info._il2CppMethods = null;
        Assert.Null(info._il2CppMethods);
    }

    [Fact]
    public void TracingIntegrationRegistersWithTheHubAndOptions()
    {
        var integration = new SceneManagerTracingIntegration();
        Assert.Equal((100663317, integration.Pointer), (called, instance));

        var hub = new IHub(Box(1));
        var options = new SentryOptions(Box(2));
        integration.Register(hub, options);
        Assert.Equal((100663316, integration.Pointer, hub.Pointer, options.Pointer), (called, instance, arguments[0], arguments[1]));
        // A null wrapper argument is passed as zero; only a null instance throws.
        integration.Register(null, options);
        Assert.Equal((IntPtr.Zero, options.Pointer), (arguments[0], arguments[1]));

        var logger = new IDiagnosticLogger(Box(3));
        // A static property backed by the native field's static slot.
        SceneManagerTracingIntegration.Logger = logger;
        Assert.Equal(logger.Pointer, SceneManagerTracingIntegration.Logger.Pointer);
        SceneManagerTracingIntegration.Logger = null;
        Assert.Null(SceneManagerTracingIntegration.Logger);
    }

    [Fact]
    public void SceneLoadTracingKeepsItsLoggerAndClosure()
    {
        Assert.Equal(Closure4, *(IntPtr*)((Il2CppObjectBase)FreshLoad.New(typeof(SceneManagerTracingAPI.__c__DisplayClass4_0))).Pointer);

        // The body acts as the native constructor: it stores its argument at _logger's offset
        // inside the new object, which the wrapper's getter then reads.
        DefineMethod(TracingApi, 100663318, (self, args) => { WriteField(self + (nint)FieldOffset(ApiLogger), args[0]); return IntPtr.Zero; });
        var logger = new IDiagnosticLogger(Box(1));
        var api = new SceneManagerTracingAPI(logger);
        Assert.Equal(logger.Pointer, api._logger.Pointer);

        var closure = new SceneManagerTracingAPI.__c__DisplayClass4_0();
        Assert.Equal((100663320, closure.Pointer), (called, instance));
        var transaction = new ITransaction(Box(2));
        var span = new ISpan(Box(3));
        (closure.transaction, closure.__4__this, closure.span, closure.sceneName) = (transaction, api, span, "Level 2");
        Assert.Equal((transaction.Pointer, api.Pointer, span.Pointer), (closure.transaction.Pointer, closure.__4__this.Pointer, closure.span.Pointer));
        // Reads the raw slot and decodes it, proving the text was written natively and not only
        // cached.
        Assert.Equal(("Level 2", "Level 2"), (closure.sceneName, StringText(*(IntPtr*)(closure.Pointer + (nint)FieldOffset(SceneName)))));
        // A null string is stored as zero, which reads back as null.
        closure.sceneName = null;
        Assert.Null(closure.sceneName);

        // The two callbacks are separate tokens, each getting the closure as instance and one
        // argument.
        var scope = new Scope(Box(4));
        closure._LoadSceneAsyncByNameOrIndex_b__0(scope);
        Assert.Equal((100663321, closure.Pointer, scope.Pointer), (called, instance, arguments[0]));
        var operation = new AsyncOperation(Box(5));
        closure._LoadSceneAsyncByNameOrIndex_b__1(operation);
        Assert.Equal((100663322, closure.Pointer, operation.Pointer), (called, instance, arguments[0]));
    }

    [Fact]
    public void NativeExceptionsComeBackAndWrappersWithoutANativeObjectThrowBeforeTheCall()
    {
        // The constructor's default body returns zero, so the later failure comes only from the
        // replaced IL2CPP body.
        var info = new SentryUnityInfo();
        // Raised before the missing boxed result would be read.
        DefineMethod(Info, 100663300, (self, args) => throw new InvalidOperationException("no platform"));
        // The thrown exception's message travels back in the native exception object and becomes
        // Il2CppException's message.
        Assert.Equal("no platform", Assert.Throws<Il2CppException>(() => info.IL2CPP).Message);

        // Reset so the final check proves that none of the four calls below reached a native body.
        called = 0;
        // A wrapper over zero throws NullReferenceException when its instance pointer is taken,
        // before invoke.
        Assert.Throws<NullReferenceException>(() => new SentryUnityInfo(IntPtr.Zero).IsLinux());
        Assert.Throws<NullReferenceException>(() => new SceneManagerTracingIntegration(IntPtr.Zero).Register(null, null));
        // A null argument alone would pass as zero; the throw comes from the closure's zero
        // pointer.
        Assert.Throws<NullReferenceException>(() => new SentryInitialization.__c__DisplayClass5_0(IntPtr.Zero)._Init_b__0(null));
        Assert.Throws<NullReferenceException>(() => new SceneManagerTracingAPI.__c__DisplayClass4_0(IntPtr.Zero)._LoadSceneAsyncByNameOrIndex_b__1(null));
        Assert.Equal(0, called);
    }
}
