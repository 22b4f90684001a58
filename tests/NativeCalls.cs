using System;
using Host;

namespace Tests;

/// <summary>
/// Plays the game's part for a test class: declares native methods whose bodies record the call
/// and answer with what the test put in <see cref="returned"/>.
/// </summary>
public abstract unsafe class NativeCalls
{
    protected int called;
    protected IntPtr instance = -1, returned;
    protected IntPtr[] arguments;

    protected void Declare(IntPtr klass, int token, int argumentCount = 0) =>
        NativeRuntime.DefineMethod(klass, token, (self, args) =>
        {
            (called, instance, arguments) = (token, self, new IntPtr[argumentCount]);
            for (var i = 0; i < argumentCount; i++)
                arguments[i] = args[i];
            return returned;
        });
}
