/*
 * Wrapper classes for native Sentry types, each built over an existing native object pointer that
 * Il2CppObjectBase keeps; none allocates an object or looks up a native class. The tests create
 * them over boxed values and check that their pointers reach native fields and calls unchanged.
 */
using System;

namespace Sentry
{
    public class IHub : Il2CppSystem.Object
    {
        public IHub(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class SentryOptions : Il2CppSystem.Object
    {
        public SentryOptions(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class ISpan : Il2CppSystem.Object
    {
        public ISpan(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class ITransaction : Il2CppSystem.Object
    {
        public ITransaction(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Scope : Il2CppSystem.Object
    {
        public Scope(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Sentry.Extensibility
{
    public class IDiagnosticLogger : Il2CppSystem.Object
    {
        public IDiagnosticLogger(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Sentry.Unity
{
    /// <summary>
    /// SentryIntegrations.Configure passes this wrapper's pointer on as its single native argument.
    /// </summary>
    public class SentryUnityOptions : Il2CppSystem.Object
    {
        public SentryUnityOptions(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Il2CppMethods : Il2CppSystem.Object
    {
        public Il2CppMethods(IntPtr pointer) : base(pointer)
        {
        }
    }
}
