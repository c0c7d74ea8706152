/*
 * Wraps one named public property of a type so callers can read and write it through
 * IPropertyAccessor. The constructor checks that the property exists and records whether it has a
 * getter and a setter. The first Get or Set builds the accessor once through CreateDynMethod. That
 * fills the opcode table and asks CreateDynAssembly for an assembly holding a DynProperty type.
 * Every later call goes straight to that cached object.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;

namespace FMRTE_Framework.FastDynamicPropertyAccessor {
	/// <summary>Alternative property accessor that does not use reflection</summary>
	internal sealed partial class PropertyAccessor: IPropertyAccessor {
		private Type targetType;
		private string propertyName;
		private Type netPropertyType;
		private IPropertyAccessor dynMethod;
		/// <summary>
		/// Maps primitive types to indirect-load opcodes; InitializeILCodes rebuilds it just before
		/// CreateDynAssembly runs.
		/// </summary>
		private Hashtable ilCodes;
		private bool canRead;
		private bool canWrite;

		/// <summary>
		/// Creates a new accessor object for the given type and property name.
		/// </summary>
		public PropertyAccessor(Type targetType, string propertyName) {
			this.targetType = targetType;
			this.propertyName = propertyName;
			// GetProperty with only a name finds public properties, so a missing or non-public
			// name fails here rather than on first use.
			PropertyInfo pInfo = targetType.GetProperty(propertyName);
			if(pInfo == null) {
				throw new PropertyAccessorException(
					"Property '" + propertyName + "' was not found in type '" +
					targetType.FullName + "'");
			}
			canRead = pInfo.CanRead;
			canWrite = pInfo.CanWrite;
			netPropertyType = pInfo.PropertyType;
		}

		/// <summary>Returns the value of a property</summary>
		/// <param name="target">The object whose property value is returned</param>
		/// <returns>Property value</returns>
		public object Get(object target) {
			// Checked before the accessor is built, so a write-only property never triggers
			// assembly generation.
			if(!canRead) {
				throw new ApplicationException(
					"Property '" + propertyName + "' is write-only.");
			}
			// Built lazily on the first read or write and then kept, so generation happens at most
			// once per instance in normal use.
			if(dynMethod == null) {
				CreateDynMethod();
			}
			return dynMethod.Get(target);
		}

		/// <summary>
		/// Sets the value of a property
		/// </summary>
		/// <param name="target">The object whose property is set</param>
		/// <param name="value">The new property value</param>
		public void Set(object target, object value) {
			if(!canWrite) {
				throw new ApplicationException(
					"Property '" + propertyName + "' is read-only.");
			}
			if(dynMethod == null) {
				CreateDynMethod();
			}
			dynMethod.Set(target, value);
		}

		/// <summary>Checks if the property can be read</summary>
		public bool CanRead {
			get {
				return canRead;
			}
		}

		/// <summary>Checks if the property can be set</summary>
		public bool CanWrite {
			get {
				return canWrite;
			}
		}

		///<summary>Gets target type</summary>
		public Type TargetType {
			get {
				return targetType;
			}
		}

		///<summary>Gets property type</summary>
		public Type PropertyType {
			get {
				return netPropertyType;
			}
		}

		// Creates a dynamic method for %the class which can access the required property
		private void CreateDynMethod() {
			InitializeILCodes();
			Assembly dynAssm = CreateDynAssembly();
			// CreateInstance gives null if no DynProperty type exists, and the as cast gives null
			// if that type is not an IPropertyAccessor; both end in the exception below.
			dynMethod = dynAssm.CreateInstance("DynProperty") as IPropertyAccessor;
			if(dynMethod == null) {
				throw new Exception("Failed to create dynamic method");
			}
		}

		// Get the corrent IL code for field access
		private void InitializeILCodes() {
			ilCodes = new Hashtable();
			ilCodes[typeof(sbyte)] = OpCodes.Ldind_I1;
			ilCodes[typeof(byte)] = OpCodes.Ldind_U1;
			ilCodes[typeof(char)] = OpCodes.Ldind_U2;
			ilCodes[typeof(short)] = OpCodes.Ldind_I2;
			ilCodes[typeof(ushort)] = OpCodes.Ldind_U2;
			ilCodes[typeof(int)] = OpCodes.Ldind_I4;
			ilCodes[typeof(uint)] = OpCodes.Ldind_U4;
			ilCodes[typeof(long)] = OpCodes.Ldind_I8;
			// IL has no unsigned 64-bit indirect load, so ulong shares Ldind_I8 with long; the
			// same eight bytes are read.
			ilCodes[typeof(ulong)] = OpCodes.Ldind_I8;
			ilCodes[typeof(bool)] = OpCodes.Ldind_I1;
			ilCodes[typeof(double)] = OpCodes.Ldind_R8;
			ilCodes[typeof(float)] = OpCodes.Ldind_R4;
		}
	}

	/// <summary>
	/// Thrown by the constructor when the target type has no property of the given name.
	/// </summary>
	internal sealed class PropertyAccessorException: Exception {
		public PropertyAccessorException(string message): base(message) { }
	}
}
