/*
 * Small shared members that the utilities, results, register state and sorting helpers call:
 * casts, array allocations, type handles, the register word readers and writers, and static
 * slots that stay null until code assigns them.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace App2
{
	internal sealed class StringCaster
	{
		internal static string ToString(object value) => (string)value;
	}

	internal sealed class ComparableCaster
	{
		internal static IComparable CastToComparable(object value) => (IComparable)value;
	}

	internal sealed class ByteArrayFactory
	{
		internal static byte[] CreateByteArray(int length) => new byte[length];
	}

	internal sealed class NullableTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() => typeof(Nullable).TypeHandle;
	}

	internal sealed class ComparableHandles
	{
		internal static RuntimeTypeHandle GetComparableHandle() => typeof(IComparable).TypeHandle;
	}

	internal sealed class MethodInfoHolder
	{
		internal static MethodInfo Method;
	}

	internal sealed class NullStringList
	{
		internal static List<string> Value;
	}

	internal sealed class NullExpression
	{
		internal static Expression Value;
	}

	internal sealed class NullString
	{
		internal static string Value;
	}

	/// <summary>
	/// The narrow register views: the low byte and low word live in EAX, the high word of a
	/// DX:AX pair in EDX.
	/// </summary>
	internal sealed class EaxNarrowViewReader
	{
		internal static uint Read(ref RegisterState state) => state.EAX;
	}

	internal sealed class EaxNarrowViewSetter
	{
		internal static void Write(ref RegisterState state, uint value) => state.EAX = value;
	}

	internal sealed class RegisterEaxReader
	{
		internal static uint Read(ref RegisterState state) => state.EAX;
	}

	internal sealed class RegisterEaxSetter
	{
		internal static void Write(ref RegisterState state, uint value) => state.EAX = value;
	}

	internal sealed class EdxRegisterReader
	{
		internal static uint Read(ref RegisterState state) => state.EDX;
	}

	internal sealed class RegisterEdxSetter
	{
		internal static void Write(ref RegisterState state, uint value) => state.EDX = value;
	}

	internal sealed class DynamicJsonObjectFactory
	{
		internal static object InvokeStub(string json) => DynamicJson.GetDynamicJsonObject(json);
	}

	/// <summary>
	/// A stage kept in operation and validation results; no member is named by the code.
	/// </summary>
	internal enum StageLevel
	{
	}

	/// <summary>
	/// The kind of a manager error; no member is named by the code.
	/// </summary>
	internal enum Mode
	{
	}
}

// Namespaces that using lines name and whose types no file here uses.
namespace FMRTE.Common
{
}

namespace FMRTE.CommunicationProtocol.ProtocolData
{
}

namespace FMRTE_Framework.Utility
{
}

namespace FMRTE_Framework.Parameters
{
}

namespace FMRTE_Framework.GameObjects.Helpers
{
}

namespace FMRTE_Framework.SaveState
{
}
