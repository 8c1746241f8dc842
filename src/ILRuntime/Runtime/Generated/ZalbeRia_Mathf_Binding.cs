/*
 * Connects interpreted script calls on ZalbeRia.Mathf to direct CLR calls through a set of static
 * handlers. Register looks up each ZalbeRia.Mathf overload by name and exact parameter types and
 * maps it to one handler, so Register must run on the AppDomain before those handlers take part.
 * Each handler reads its arguments from the interpreter's evaluation stack, where the last
 * argument sits on top. It calls the real method, writes the result into the slot that held the
 * first argument, and returns the new stack top. The int overloads read raw slot values and write
 * an Integer slot by hand. The float and array overloads convert each slot to an object, release
 * it with Free, and push the result with PushObject. WriteBackInstance stores a ZalbeRia.Mathf
 * value into whatever location a stack entry refers to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class ZalbeRia_Mathf_Binding
    {
        /// <summary>
        /// Each entry follows the same pattern: build the exact parameter type list, resolve that
        /// overload with GetMethod, and register the matching handler. Overloads that share a name
        /// are told apart only by these type arrays. For example, Clamp(int,int,int) goes to
        /// Clamp_2 and Clamp(float,float,float) goes to Clamp_5, while Max has three entries:
        /// (float[]) to Max_6, (float,float) to Max_7 and (int,int) to Max_15. The numeric suffix
        /// on each handler is its position in this sequence.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to members declared on ZalbeRia.Mathf itself;
            // Instance is included too, so a same-signature instance method could also match.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly | BindingFlags.Instance;
            // These three locals are reused for every registration below, so each block must
            // assign args and method again before it registers.
            MethodBase method;
            Type[] args;
            // Every lookup below runs against this one type, so all handlers registered here
            // target members of ZalbeRia.Mathf.
            Type type = typeof(ZalbeRia.Mathf);

            // The type array must list the parameters in declaration order and exactly, because
            // GetMethod with a null binder and null modifiers matches these types as given.
            args = new Type[]{typeof(int), typeof(int)};
            // GetMethod without IgnoreCase matches the name case-sensitively, so "Min" here and
            // "Minint" or "MaxInt" further down must be spelled exactly as declared on
            // ZalbeRia.Mathf.
            method = type.GetMethod("Min", flag, null, args, null);
            // The handler passed here must read the same number and types of stack slots as this
            // overload takes, or it would read the wrong slots.
            app.RegisterCLRMethodRedirection(method, Min_0);
            // Approximately takes two floats, so its handler pops two slots and pushes one result.
            args = new Type[]{typeof(float), typeof(float)};
            method = type.GetMethod("Approximately", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Approximately_1);
            args = new Type[]{typeof(int), typeof(int), typeof(int)};
            method = type.GetMethod("Clamp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clamp_2);
            // Abs appears twice, once here for float and again later for int, and each overload
            // gets its own handler.
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Abs", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Abs_3);
            args = new Type[]{typeof(float), typeof(float), typeof(float)};
            method = type.GetMethod("Lerp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Lerp_4);
            args = new Type[]{typeof(float), typeof(float), typeof(float)};
            method = type.GetMethod("Clamp", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clamp_5);
            // This Max overload takes one float array, so its handler reads one slot and hands the
            // whole array through.
            args = new Type[]{typeof(float[])};
            method = type.GetMethod("Max", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Max_6);
            // Same name as the array overload above; only the (float, float) type list selects the
            // two-argument version.
            args = new Type[]{typeof(float), typeof(float)};
            method = type.GetMethod("Max", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Max_7);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("CeilToInt", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CeilToInt_8);
            args = new Type[]{typeof(int), typeof(int)};
            // "Minint" is a distinct member name from "Min" and is looked up on its own.
            method = type.GetMethod("Minint", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Minint_9);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("RoundToInt", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RoundToInt_10);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Acos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Acos_11);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Sign", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Sign_12);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Floor", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Floor_13);
            // The int form of Abs, which is separate from the float form registered earlier.
            args = new Type[]{typeof(int)};
            method = type.GetMethod("Abs", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Abs_14);
            // The int form of Max, handled by Max_15, which reads raw integer slots.
            args = new Type[]{typeof(int), typeof(int)};
            method = type.GetMethod("Max", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Max_15);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("FloorToInt", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, FloorToInt_16);
            args = new Type[]{typeof(float), typeof(float)};
            method = type.GetMethod("Min", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Min_17);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Ceil", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ceil_18);
            // "MaxInt" is looked up on its own name, separate from the int Max overload just
            // above.
            args = new Type[]{typeof(int), typeof(int)};
            method = type.GetMethod("MaxInt", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, MaxInt_19);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Cos", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Cos_20);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Sin", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Sin_21);
            args = new Type[]{typeof(float)};
            method = type.GetMethod("Round", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Round_22);
            // Pow takes two floats; its handler passes them to Pow in declaration order even
            // though the second sits on top of the stack.
            args = new Type[]{typeof(float), typeof(float)};
            method = type.GetMethod("Pow", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Pow_23);


            // Gives the interpreter a way to build a default ZalbeRia.Mathf when script code needs
            // an instance of it.
            app.RegisterCLRCreateDefaultInstance(type, () => new ZalbeRia.Mathf());
        }


        /// <summary>
        /// Writes a ZalbeRia.Mathf value back into the location a stack entry points at. It first
        /// follows any reference, then branches on the entry's ObjectType. In each branch, Value
        /// selects the container: a managed-stack index or a type id. ValueLow selects the field or
        /// element inside it. Entry types not listed in the switch are left unchanged.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, IList<object> __mStack, ref ZalbeRia.Mathf instance_of_this_method)
        {
            // A stack entry may itself be a reference to another entry, so this step follows it to
            // the entry that says where the value actually lives.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // The four cases below cover a local object slot, an instance field, a static field
            // and an array element.
            switch(ptr_of_this_method->ObjectType)
            {
                case ILRuntime.Runtime.Stack.ObjectTypes.Object:
                    {
                        // For a plain object entry, Value is the index in the managed stack, so
                        // the value replaces that slot.
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                // For a field reference, Value indexes the owning object in the managed stack and
                // ValueLow is the field index within it.
                case ILRuntime.Runtime.Stack.ObjectTypes.FieldReference:
                    {
                        // The owner is fetched first because interpreted and CLR objects store
                        // their fields differently.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        // Interpreted objects expose their fields by index, so the value is stored
                        // directly into field ValueLow.
                        if(___obj is ILRuntime.Runtime.Intepreter.ILTypeInstance)
                        {
                            ((ILRuntime.Runtime.Intepreter.ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            // CLR objects go through their CLRType, which sets field ValueLow on
                            // the object passed by ref.
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method, false);
                        }
                    }
                    break;
                // For a static field, Value is a type id resolved through the domain, and ValueLow
                // is the static field index.
                case ILRuntime.Runtime.Stack.ObjectTypes.StaticFieldReference:
                    {
                        var t = __domain.GetType(ptr_of_this_method->Value);
                        // Interpreted types keep statics in StaticInstance; any other type is
                        // treated as a CLRType and uses SetStaticFieldValue.
                        if(t is ILRuntime.CLR.TypeSystem.ILType)
                        {
                            ((ILRuntime.CLR.TypeSystem.ILType)t).StaticInstance[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            ((ILRuntime.CLR.TypeSystem.CLRType)t).SetStaticFieldValue(ptr_of_this_method->ValueLow, instance_of_this_method);
                        }
                    }
                    break;
                 // For an array element, Value indexes the array in the managed stack and ValueLow
                 // is the element index.
                 case ILRuntime.Runtime.Stack.ObjectTypes.ArrayReference:
                    {
                        // The array is cast to ZalbeRia.Mathf[] so that the element assignment can
                        // be typed.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as ZalbeRia.Mathf[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }

        /// <summary>
        /// Handler for Min(int, int). Both arguments are Integer slots whose int payload sits in
        /// Value, so they are read directly without boxing.
        /// </summary>
        static StackObject* Min_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With two arguments, the first one sits at __esp - 2, and that slot is reused for the
            // return value.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);


            // The last argument is on top of the stack, so b comes from __esp - 1 and a from the
            // slot below it.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @b = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @a = ptr_of_this_method->Value;

            // The argument order is restored here, a then b, to match the declared parameter
            // order.
            var result_of_this_method = ZalbeRia.Mathf.Min(@a, @b);

            // The type is set together with the value so the interpreter reads the slot as an int.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // Returning one past the result slot makes it the new top of the stack. The net effect
            // is two slots consumed and one produced, so the stack shrinks by one.
            return __ret + 1;
        }
        /// <summary>
        /// Handler for Clamp(int, int, int). As an example, Clamp(15, 0, 10) puts value = 15 at
        /// __esp - 3, a = 0 at __esp - 2 and b = 10 at __esp - 1. The result is written to __esp -
        /// 3 and the returned pointer is __esp - 2, so the stack shrinks by two.
        /// </summary>
        static StackObject* Clamp_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three arguments, so the result overwrites the slot of the first argument at __esp -
            // 3.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @b = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @a = ptr_of_this_method->Value;
            // value was pushed first, so it is the deepest of the three slots.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.Int32 @value = ptr_of_this_method->Value;

            // The call passes the arguments in declared order even though they were read from top
            // to bottom.
            var result_of_this_method = ZalbeRia.Mathf.Clamp(@value, @a, @b);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Handler for Minint(int, int). It uses the same two-slot layout as Min_0: b on top, a
        /// below, and the result written over a.
        /// </summary>
        static StackObject* Minint_9(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @b = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @a = ptr_of_this_method->Value;

            // Forwards to Minint, which is a separately named member rather than the int Min
            // overload.
            var result_of_this_method = ZalbeRia.Mathf.Minint(@a, @b);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Handler for Abs(int). With one argument, the argument slot and the result slot are the
        /// same one at __esp - 1.
        /// </summary>
        static StackObject* Abs_14(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Because only one argument is taken, the stack height stays the same after the call.
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The raw int is read from Value; no conversion is applied to the slot.
            System.Int32 @f = ptr_of_this_method->Value;

            var result_of_this_method = ZalbeRia.Mathf.Abs(@f);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Handler for Max(int, int). It uses the same layout as Min_0, and the result replaces a
        /// at __esp - 2.
        /// </summary>
        static StackObject* Max_15(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @b = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @a = ptr_of_this_method->Value;

            var result_of_this_method = ZalbeRia.Mathf.Max(@a, @b);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Handler for MaxInt(int, int). The deeper slot is bound to x and the top slot to b, and
        /// they are passed in that order.
        /// </summary>
        static StackObject* MaxInt_19(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);


            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Int32 @b = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int32 @x = ptr_of_this_method->Value;

            var result_of_this_method = ZalbeRia.Mathf.MaxInt(@x, @b);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Handler for Approximately(float, float). Unlike the int handlers, each argument is
        /// converted through an object, and its slot is released before the call. The bool result
        /// is then placed with PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Approximately_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // The result goes where the first argument was, at __esp - 2.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject turns the stack entry into an object, CheckCLRTypes converts it to float,
            // and the cast unboxes it.
            float @b = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed once its value has been copied out, so __ret can later be
            // overwritten with the result.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // a is the deeper of the two slots, because it was pushed before b.
            float @a = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::ZalbeRia.Mathf.Approximately(@a, @b);
            // PushObject writes the result at __ret and returns the pointer past it, and that
            // pointer becomes the new stack top.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Abs(float). The single argument and the result share the slot at __esp - 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Abs_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // Reading through ToObject and CheckCLRTypes yields a float value, unlike Abs_14,
            // which reads the raw int slot.
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::ZalbeRia.Mathf.Abs(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Lerp(float, float, float). t is on top, then b, then a at the bottom, and
        /// the result replaces a.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Lerp_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // t is the last parameter, so it is read from the topmost slot.
            float @t = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @b = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            float @a = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call restores the declared order a, b, t after the top-down reads.
            var result_of_this_method = global::ZalbeRia.Mathf.Lerp(@a, @b, @t);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Clamp(float, float, float). The slot order matches Clamp_2: max on top, min
        /// below it, and value at the bottom.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Clamp_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The top slot holds the third parameter, bound here as max.
            float @max = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @min = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            float @value = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result is pushed over the value slot at __esp - 3, so the stack shrinks by two.
            var result_of_this_method = global::ZalbeRia.Mathf.Clamp(@value, @min, @max);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Max(float, float). It is chosen over Max_6 and Max_15 only by the (float,
        /// float) type list in Register.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Max_7(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @b = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @a = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments go back to declared order, a then b, before the call.
            var result_of_this_method = global::ZalbeRia.Mathf.Max(@a, @b);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for CeilToInt(float). Its result is an int, but it is still placed with
        /// PushObject rather than by setting an Integer slot by hand.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CeilToInt_8(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The float argument is converted the same way as in the other float handlers before
            // its slot is freed.
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::ZalbeRia.Mathf.CeilToInt(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for RoundToInt(float). It has the same one-slot layout, with the result
        /// replacing the argument.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* RoundToInt_10(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The return value of RoundToInt is passed to PushObject without any change here.
            var result_of_this_method = global::ZalbeRia.Mathf.RoundToInt(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Floor(float). One slot is consumed and one is produced at __esp - 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Floor_13(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result is pushed with whatever type Floor returns.
            var result_of_this_method = global::ZalbeRia.Mathf.Floor(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Min(float, float), separate from Min_0, which handles the int overload.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Min_17(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @b = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            // a is taken from the deeper slot because it was the first argument pushed.
            float @a = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::ZalbeRia.Mathf.Min(@a, @b);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Cos(float), with a single slot in and a single slot out at __esp - 1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Cos_20(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The argument is passed through unchanged; this handler does no unit conversion.
            var result_of_this_method = global::ZalbeRia.Mathf.Cos(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Sin(float). It mirrors Cos_20 slot for slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Sin_21(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The argument is passed through unchanged, as in Cos_20.
            var result_of_this_method = global::ZalbeRia.Mathf.Sin(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Max(float[]). The whole array arrives in one slot and is passed on as that
        /// one object.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Max_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The slot is converted to float[] through ToObject and CheckCLRTypes; the elements
            // are not read here.
            float[] @values = (float[])ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float[]), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Max receives the array itself, so any change Max makes to its elements would also be
            // seen by the caller.
            var result_of_this_method = global::ZalbeRia.Mathf.Max(@values);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Acos(float). It has the same one-slot layout as the other single-float
        /// handlers.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Acos_11(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // f is passed to Acos as read, with no range check in this handler.
            var result_of_this_method = global::ZalbeRia.Mathf.Acos(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Sign(float). The argument slot is reused for the result.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Sign_12(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result of Sign is placed with PushObject, whatever its type.
            var result_of_this_method = global::ZalbeRia.Mathf.Sign(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for FloorToInt(float). Like CeilToInt_8, its int result is pushed with
        /// PushObject.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* FloorToInt_16(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The float is converted to an int inside FloorToInt; this handler only forwards the
            // value.
            var result_of_this_method = global::ZalbeRia.Mathf.FloorToInt(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Ceil(float), separate from CeilToInt_8.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ceil_18(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The result of Ceil is pushed with whatever type Ceil returns.
            var result_of_this_method = global::ZalbeRia.Mathf.Ceil(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Round(float), separate from RoundToInt_10.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Round_22(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Whatever Round returns is pushed into the argument's slot.
            var result_of_this_method = global::ZalbeRia.Mathf.Round(@f);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handler for Pow(float, float). The top slot is bound to p and the deeper slot to f, and
        /// the result replaces f at __esp - 2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Pow_23(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // p is the second parameter, so it is read from the top of the stack.
            float @p = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            float @f = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call uses Pow(f, p) in declared order. For example, a script call Pow(2, 3) puts
            // f = 2 at __esp - 2 and p = 3 at __esp - 1.
            var result_of_this_method = global::ZalbeRia.Mathf.Pow(@f, @p);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
