/*
 * Pointer-only wrapper; the state machine's task builder is typed on it.
 */
using System;

namespace Unity.Services.Core.Configuration;

public class SerializableProjectConfiguration : Il2CppSystem.Object
{
	public SerializableProjectConfiguration(IntPtr pointer)
		: base(pointer)
	{
	}
}
