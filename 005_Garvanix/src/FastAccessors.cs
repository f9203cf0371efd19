/*
 * Compiles reflection members into object-typed delegates by emitting IL into DynamicMethod
 * instances: getters and setters for properties and fields, an invoker for methods, and a factory
 * for constructors. Every delegate takes and returns object, so the emitted code boxes value-type
 * results and unboxes or casts incoming arguments to the member's declared type. Each public Build
 * method creates the DynamicMethod, hands its ILGenerator to a private Write method that emits the
 * body, and then binds the result to the matching Func or Action type. Callers cache the results,
 * as ConstructorReference and MemberReference do.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Reflection;
using Garvanix.Extensions;


namespace Garvanix
{
    public static class FastAccessors
    {
        private const string WRONG_MEMBER_MESSAGE = "Member is not property or field.";

        public static Func<object, object> BuildMemberGetter(MemberInfo memberInfo)
        {
            // The method is owned by FastAccessors and skipVisibility is true, so the emitted IL
            // can reach non-public members. The name only labels the method.
            var method = new DynamicMethod(
                "get_" + memberInfo.DeclaringType.FullName + "_" + memberInfo.Name,
                typeof(object),
                new[] { typeof(object) },
                typeof(FastAccessors),
                true
            );

            // Only properties and fields are handled; any other member kind raises
            // SpanishInquisitionException.
            if (memberInfo.MemberType == MemberTypes.Property)
                WritePropertyGetter(method.GetILGenerator(), (PropertyInfo)memberInfo);
            else if (memberInfo.MemberType == MemberTypes.Field)
                WriteFieldGetter(method.GetILGenerator(), (FieldInfo)memberInfo);
            else
                throw new SpanishInquisitionException(WRONG_MEMBER_MESSAGE);

            return (Func<object, object>)method.CreateDelegate(typeof(Func<object, object>));
        }

        private static void WritePropertyGetter(ILGenerator generator, PropertyInfo propertyInfo)
        {
            // GetGetMethod(true) also returns a non-public accessor, so private getters are
            // reachable too.
            var getter = propertyInfo.GetGetMethod(true);

            // The target argument is pushed only for instance accessors; for a static one the
            // object argument is ignored and may be null.
            if (!getter.IsStatic)
                generator.Emit(OpCodes.Ldarg_0);
            generator.EmitCall(getter.IsStatic ? OpCodes.Call : OpCodes.Callvirt, getter, null);
            // A value-type result must be boxed to fit the object return type; an int property
            // holding 5 comes back as a boxed 5.
            if (propertyInfo.PropertyType.IsValueType)
                generator.Emit(OpCodes.Box, propertyInfo.PropertyType);
            generator.Emit(OpCodes.Ret);
        }

        private static void WriteFieldGetter(ILGenerator generator, FieldInfo fieldInfo)
        {
            if (!fieldInfo.IsStatic)
                generator.Emit(OpCodes.Ldarg_0);
            generator.Emit(fieldInfo.IsStatic ? OpCodes.Ldsfld : OpCodes.Ldfld, fieldInfo);
            if (fieldInfo.FieldType.IsValueType)
                generator.Emit(OpCodes.Box, fieldInfo.FieldType);
            generator.Emit(OpCodes.Ret);
        }

        public static Action<object, object> BuildMemberSetter(MemberInfo memberInfo)
        {
            var method = new DynamicMethod(
                "set_" + memberInfo.DeclaringType.FullName + "_" + memberInfo.Name,
                typeof(void),
                new[] { typeof(object), typeof(object) },
                typeof(FastAccessors),
                true
            );

            if (memberInfo.MemberType == MemberTypes.Property)
                WritePropertySetter(method.GetILGenerator(), (PropertyInfo)memberInfo);
            else if (memberInfo.MemberType == MemberTypes.Field)
                WriteFieldSetter(method.GetILGenerator(), (FieldInfo)memberInfo);
            else
                throw new SpanishInquisitionException(WRONG_MEMBER_MESSAGE);

            return (Action<object, object>)method.CreateDelegate(typeof(Action<object, object>));
        }

        private static void WritePropertySetter(ILGenerator generator, PropertyInfo propertyInfo)
        {
            var setter = propertyInfo.GetSetMethod(true);

            if (!setter.IsStatic)
                generator.Emit(OpCodes.Ldarg_0);
            generator.Emit(OpCodes.Ldarg_1);
            // The incoming object is converted to the property type before the call: unbox.any for
            // value types and castclass for references. A value of the wrong type fails at run
            // time with InvalidCastException, and null cannot be unboxed into a value type.
            generator.Emit(propertyInfo.PropertyType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, propertyInfo.PropertyType);
            generator.EmitCall(setter.IsStatic ? OpCodes.Call : OpCodes.Callvirt, setter, null);
            generator.Emit(OpCodes.Ret);
        }

        private static void WriteFieldSetter(ILGenerator generator, FieldInfo fieldInfo)
        {
            if (!fieldInfo.IsStatic)
                generator.Emit(OpCodes.Ldarg_0);
            generator.Emit(OpCodes.Ldarg_1);
            // Applies the same conversion as WritePropertySetter, then stsfld or stfld writes the
            // field directly, with no accessor call.
            generator.Emit(fieldInfo.FieldType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, fieldInfo.FieldType);
            generator.Emit(fieldInfo.IsStatic ? OpCodes.Stsfld : OpCodes.Stfld, fieldInfo);
            generator.Emit(OpCodes.Ret);
        }

        public static Func<object, object[], object> BuildMethodInvoker(MethodInfo methodInfo)
        {
            var method = new DynamicMethod(
                "invoke_" + methodInfo.DeclaringType.FullName + "_" + methodInfo.Name,
                typeof(object),
                new[] { typeof(object), typeof(object[]) },
                typeof(FastAccessors),
                true
            );

            WriteMethodInvoker(method.GetILGenerator(), methodInfo);

            return (Func<object, object[], object>)method.CreateDelegate(typeof(Func<object, object[], object>));
        }

        /// <summary>
        /// Pushes the instance, then each argument in parameter order from the object array, and
        /// calls the method. After the call it copies ref and out values back into that array.
        /// </summary>
        private static void WriteMethodInvoker(ILGenerator generator, MethodInfo methodInfo)
        {
            if (!methodInfo.IsStatic)
                generator.Emit(OpCodes.Ldarg_0);

            // Maps a by-ref parameter's position to the local that holds its value during the
            // call, so the value can be written back afterwards.
            var dict = new Dictionary<int, (int localIndex, Type type)>();
            foreach (var (param, i) in methodInfo.GetParameters().ZipWithIndex())
            {
                var type = param.ParameterType;
                var elType = type.IsByRef ? type.GetElementType() : type;

                // Out parameters carry no input, so their array slot is not read and the local
                // stays at its default value.
                if (!param.IsOut)
                {
                    generator.Emit(OpCodes.Ldarg_1);
                    generator.Emit(OpCodes.Ldc_I4, i);
                    generator.Emit(OpCodes.Ldelem_Ref);
                    generator.Emit(elType.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, elType);
                }

                // A by-ref parameter needs an address, so the converted value is stored in a fresh
                // local and the local's address is passed instead.
                if (type.IsByRef)
                {
                    var b = generator.DeclareLocal(elType);
                    dict.Add(i, (b.LocalIndex, elType));
                    if (!param.IsOut)
                        generator.Emit(OpCodes.Stloc_S, b.LocalIndex);
                    generator.Emit(OpCodes.Ldloca_S, b.LocalIndex);
                }
            }
            generator.EmitCall(methodInfo.IsStatic ? OpCodes.Call : OpCodes.Callvirt, methodInfo, null);
            // A void method yields null. The boxed or null return value stays on the stack beneath
            // the write-back stores below, each of which consumes only its own array, index and
            // value, until ret returns it.
            if (methodInfo.ReturnType == typeof(void))
                generator.Emit(OpCodes.Ldnull);
            else if (methodInfo.ReturnType.IsValueType)
                generator.Emit(OpCodes.Box, methodInfo.ReturnType);
            // For bool int.TryParse(string s, out int n) called with args {"42", null}, the
            // invoker returns a boxed true and leaves args[1] holding a boxed 42.
            foreach (var byPair in dict)
            {
                generator.Emit(OpCodes.Ldarg_1);
                generator.Emit(OpCodes.Ldc_I4, byPair.Key);
                generator.Emit(OpCodes.Ldloc_S, byPair.Value.localIndex);
                if (byPair.Value.type.IsValueType)
                    generator.Emit(OpCodes.Box, byPair.Value.type);
                generator.Emit(OpCodes.Stelem_Ref);
            }

            generator.Emit(OpCodes.Ret);
        }

        public static Func<object[], object> BuildConstructor(ConstructorInfo ctorInfo)
        {
            var method = new DynamicMethod(
                "ctor_" + ctorInfo.DeclaringType.FullName + "_" + ctorInfo.Name,
                typeof(object),
                new[] { typeof(object[]) },
                typeof(FastAccessors),
                true
            );

            WriteConstructor(method.GetILGenerator(), ctorInfo);

            return (Func<object[], object>)method.CreateDelegate(typeof(Func<object[], object>));
        }

        /// <summary>
        /// Loads args[0] through args[n-1] in parameter order, converting each one as the setters
        /// do. Then newobj allocates the object and runs the constructor with those values.
        /// </summary>
        private static void WriteConstructor(ILGenerator generator, ConstructorInfo ctorInfo)
        {
            foreach (var (param, i) in ctorInfo.GetParameters().ZipWithIndex())
            {
                var type = param.ParameterType;

                generator.Emit(OpCodes.Ldarg_0);
                generator.Emit(OpCodes.Ldc_I4, i);
                generator.Emit(OpCodes.Ldelem_Ref);
                generator.Emit(type.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, type);
            }
            generator.Emit(OpCodes.Newobj, ctorInfo);
            generator.Emit(OpCodes.Ret);
        }
    }
}
