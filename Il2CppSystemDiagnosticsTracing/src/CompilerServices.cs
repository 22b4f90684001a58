/*
 * Wrapper classes for native compiler-service types; each holds only the native object pointer
 * given to its constructor, which Il2CppObjectBase keeps.
 */
using System;
namespace Il2CppSystem.Runtime.CompilerServices;

public sealed class AsyncTaskMethodBuilder<TResult> : Il2CppSystem.ValueType
{
    public AsyncTaskMethodBuilder(IntPtr pointer) : base(pointer)
    {
    }
}

public sealed class TaskAwaiter<TResult> : Il2CppSystem.ValueType
{
    public TaskAwaiter(IntPtr pointer) : base(pointer)
    {
    }
}

public class IAsyncStateMachine : Il2CppSystem.Object
{
    public IAsyncStateMachine(IntPtr pointer) : base(pointer)
    {
    }
}
