/*
 * The interface that PropertyAccessor and its generated DynProperty type share, and the building
 * of that type: a class in a new in-memory assembly whose Get and Set call the target's property
 * getter and setter directly, boxing and unboxing value types.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace FMRTE_Framework.FastDynamicPropertyAccessor {
	internal interface IPropertyAccessor {
		object Get(object target);

		void Set(object target, object value);
	}

	internal sealed partial class PropertyAccessor {
		private Assembly CreateDynAssembly() {
			AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PropertyAccessorAssembly"), AssemblyBuilderAccess.Run);
			ModuleBuilder module = assembly.DefineDynamicModule("Module");
			TypeBuilder type = module.DefineType("DynProperty", TypeAttributes.Public | TypeAttributes.Sealed);
			type.AddInterfaceImplementation(typeof(IPropertyAccessor));
			type.DefineDefaultConstructor(MethodAttributes.Public);
			PropertyInfo property = targetType.GetProperty(propertyName);
			MethodAttributes attributes = MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot;

			MethodBuilder getMethod = type.DefineMethod("Get", attributes, typeof(object), new[] { typeof(object) });
			ILGenerator il = getMethod.GetILGenerator();
			MethodInfo getter = property.GetGetMethod();
			if(getter != null) {
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Castclass, targetType);
				il.EmitCall(OpCodes.Callvirt, getter, null);
				if(netPropertyType.IsValueType)
					il.Emit(OpCodes.Box, netPropertyType);
			} else {
				il.Emit(OpCodes.Ldnull);
			}
			il.Emit(OpCodes.Ret);

			MethodBuilder setMethod = type.DefineMethod("Set", attributes, null, new[] { typeof(object), typeof(object) });
			il = setMethod.GetILGenerator();
			MethodInfo setter = property.GetSetMethod();
			if(setter != null) {
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Castclass, targetType);
				il.Emit(OpCodes.Ldarg_2);
				// Primitive values are unboxed to their address and loaded with the opcode the
				// table gives; other value types are unboxed whole, reference types cast.
				if(ilCodes[netPropertyType] != null) {
					il.Emit(OpCodes.Unbox, netPropertyType);
					il.Emit((OpCode)ilCodes[netPropertyType]);
				} else if(netPropertyType.IsValueType) {
					il.Emit(OpCodes.Unbox_Any, netPropertyType);
				} else {
					il.Emit(OpCodes.Castclass, netPropertyType);
				}
				il.EmitCall(OpCodes.Callvirt, setter, null);
			}
			il.Emit(OpCodes.Ret);

			type.CreateType();
			return assembly;
		}
	}
}
