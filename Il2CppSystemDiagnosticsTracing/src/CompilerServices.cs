using System;
namespace Il2CppSystem.Runtime.CompilerServices;

public sealed class AsyncTaskMethodBuilder<TResult> : global::Il2CppSystem.ValueType
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public AsyncTaskMethodBuilder(System.IntPtr pointer) : base(pointer)
    {
    }
}

public sealed class TaskAwaiter<TResult> : global::Il2CppSystem.ValueType
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public TaskAwaiter(System.IntPtr pointer) : base(pointer)
    {
    }
}

public class IAsyncStateMachine : global::Il2CppSystem.Object
{
    /// <summary>
    /// Wraps an existing native object without calling its constructor.
    /// </summary>
    public IAsyncStateMachine(System.IntPtr pointer) : base(pointer)
    {
    }
}
