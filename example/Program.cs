// The library's short example: it plays the game's part on the stand-in runtime, then calls the
// wrappers as code running inside the game would.
using System;
using System.Runtime.CompilerServices;
using Sentry.Extensibility;
using Sentry.Unity;
using Unity.Services.Core.Configuration;
using static Host.NativeRuntime;

IntPtr gameLogger;
unsafe
{
    // The game's part: the native classes that the wrappers below bind to, answering from this machine.
    var info = DefineClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SentryUnityInfo");
    DefineMethod(info, 100663305, (self, args) => IntPtr.Zero);
    DefineMethod(info, 100663303, (self, args) => Box(OperatingSystem.IsLinux()));
    DefineMethod(info, 100663302, (self, args) => Box(OperatingSystem.IsLinux() || OperatingSystem.IsWindows() || OperatingSystem.IsMacOS()));
    DefineMethod(info, 100663300, (self, args) => Box(!RuntimeFeature.IsDynamicCodeCompiled));

    var initialization = DefineClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SentryInitialization");
    var initSpan = DefineField(initialization, "InitSpan");
    // The span that Init starts holds its start time.
    DefineMethod(initialization, 100663297, (self, args) => { SetStatic(initSpan, Box(DateTime.UtcNow.Ticks)); return IntPtr.Zero; });

    var tracing = DefineClass("io.sentry.unity.runtime.dll", "Sentry.Unity", "SceneManagerTracingAPI");
    var logger = DefineField(tracing, "_logger");
    DefineMethod(tracing, 100663318, (self, args) => { WriteField(self + (nint)FieldOffset(logger), args[0]); return IntPtr.Zero; });
    gameLogger = NewObject(DefineClass("Example.dll", "Example", "Logger"));

    var loader = DefineClass("Unity.Services.Core.Configuration.dll", "Unity.Services.Core.Configuration", "StreamingAssetsConfigurationLoader");
    DefineMethod(loader, 100663324, (self, args) => IntPtr.Zero);
    var task = DefineClass("mscorlib.dll", "System.Threading.Tasks", "Task`1");
    DefineMethod(loader, 100663323, (self, args) => NewObject(task));
}

// The caller inside the game.
var platform = new SentryUnityInfo();
Console.WriteLine($"Linux: {platform.IsLinux()}");
Console.WriteLine($"known platform: {platform.IsKnownPlatform()}");
Console.WriteLine($"IL2CPP: {platform.IL2CPP}");

SentryInitialization.Init();
Console.WriteLine($"init span: {(SentryInitialization.InitSpan == null ? "none" : "started")}");

var givenLogger = new IDiagnosticLogger(gameLogger);
var api = new SceneManagerTracingAPI(givenLogger);
Console.WriteLine($"scene tracing logger kept: {api._logger?.Pointer == givenLogger.Pointer}");

var configuration = new StreamingAssetsConfigurationLoader().GetConfigAsync();
Console.WriteLine($"configuration task: {(configuration == null ? "none" : "received")}");
