/*
 * Gives interpreted scripts direct access to the float fields a, b, c and d of
 * AldaRix.GameCore.Vector4, and tells the interpreter how to clone and default-construct the type.
 * For each field, Register installs a boxed getter and setter plus a CopyToStack/AssignFromStack
 * pair that moves the value between the field and a stack slot. Every setter copies o into a local
 * ins, changes one field and assigns ins back through ref o, so the caller's o holds the new
 * value. WriteBackInstance stores a changed Vector4 to whatever location a stack slot refers to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameCore_Vector4_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps lookups to public members declared on Vector4 itself.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameCore.Vector4);

            // Each of the four fields gets the same four delegates; only the name and the index
            // suffix change.
            field = type.GetField("a", flag);
            app.RegisterCLRFieldGetter(field, get_a_0);
            app.RegisterCLRFieldSetter(field, set_a_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_a_0, AssignFromStack_a_0);
            field = type.GetField("b", flag);
            app.RegisterCLRFieldGetter(field, get_b_1);
            app.RegisterCLRFieldSetter(field, set_b_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_b_1, AssignFromStack_b_1);
            field = type.GetField("c", flag);
            app.RegisterCLRFieldGetter(field, get_c_2);
            app.RegisterCLRFieldSetter(field, set_c_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_c_2, AssignFromStack_c_2);
            field = type.GetField("d", flag);
            app.RegisterCLRFieldGetter(field, get_d_3);
            app.RegisterCLRFieldSetter(field, set_d_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_d_3, AssignFromStack_d_3);

            // These hooks let the interpreter copy a Vector4 and create a default one without
            // reflection.
            app.RegisterCLRMemberwiseClone(type, PerformMemberwiseClone);
            // The default instance is whatever the parameterless new Vector4() produces.
            app.RegisterCLRCreateDefaultInstance(type, () => new AldaRix.GameCore.Vector4());


        }


        /// <summary>
        /// Stores instance_of_this_method back into the location a stack slot describes, so that a
        /// value changed on a local copy reaches the caller's variable, field, static field or
        /// array element.
        /// </summary>
        static void WriteBackInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack, ref AldaRix.GameCore.Vector4 instance_of_this_method)
        {
            // GetObjectAndResolveReference follows the reference to the slot that describes the
            // real location.
            ptr_of_this_method = ILIntepreter.GetObjectAndResolveReference(ptr_of_this_method);
            // ObjectTypes values not handled below are left unchanged.
            switch(ptr_of_this_method->ObjectType)
            {
                case ObjectTypes.Object:
                    {
                        // For an Object slot, Value is the index in __mStack, and that entry is
                        // replaced.
                        __mStack[ptr_of_this_method->Value] = instance_of_this_method;
                    }
                    break;
                case ObjectTypes.FieldReference:
                    {
                        // __mStack[Value] is the owning object and ValueLow is the field index.
                        // Script instances are set through their indexer, and CLR objects are set
                        // through their CLRType.
                        var ___obj = __mStack[ptr_of_this_method->Value];
                        if(___obj is ILTypeInstance)
                        {
                            ((ILTypeInstance)___obj)[ptr_of_this_method->ValueLow] = instance_of_this_method;
                        }
                        else
                        {
                            var t = __domain.GetType(___obj.GetType()) as ILRuntime.CLR.TypeSystem.CLRType;
                            t.SetFieldValue(ptr_of_this_method->ValueLow, ref ___obj, instance_of_this_method);
                        }
                    }
                    break;
                case ObjectTypes.StaticFieldReference:
                    {
                        // Value identifies the declaring type and ValueLow the static field.
                        // Script types keep their statics in StaticInstance, and CLR types use
                        // SetStaticFieldValue.
                        var t = __domain.GetType(ptr_of_this_method->Value);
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
                case ObjectTypes.ArrayReference:
                    {
                        // __mStack[Value] holds the Vector4 array and ValueLow is the element
                        // index.
                        var instance_of_arrayReference = __mStack[ptr_of_this_method->Value] as AldaRix.GameCore.Vector4[];
                        instance_of_arrayReference[ptr_of_this_method->ValueLow] = instance_of_this_method;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns field a boxed as object.
        /// </summary>
        static object get_a_0(ref object o)
        {
            return ((AldaRix.GameCore.Vector4)o).a;
        }
        /// <summary>
        /// If Vector4 is a value type, ins is an unboxed copy. Assigning it back to o is then what
        /// makes the change visible, and o ends up referring to a new box rather than the old one.
        /// </summary>
        static void set_a_0(ref object o, object v)
        {
            var ins = (AldaRix.GameCore.Vector4)o;
            ins.a = (System.Single)v;
            o = ins;
        }
        /// <summary>
        /// Same as get_a_0, for field b.
        /// </summary>
        static object get_b_1(ref object o)
        {
            return ((AldaRix.GameCore.Vector4)o).b;
        }
        /// <summary>
        /// Same copy, change and store-back steps as set_a_0, for field b.
        /// </summary>
        static void set_b_1(ref object o, object v)
        {
            var ins = (AldaRix.GameCore.Vector4)o;
            ins.b = (System.Single)v;
            o = ins;
        }
        /// <summary>
        /// Same as get_a_0, for field c.
        /// </summary>
        static object get_c_2(ref object o)
        {
            return ((AldaRix.GameCore.Vector4)o).c;
        }
        /// <summary>
        /// Same copy, change and store-back steps as set_a_0, for field c.
        /// </summary>
        static void set_c_2(ref object o, object v)
        {
            var ins = (AldaRix.GameCore.Vector4)o;
            ins.c = (System.Single)v;
            o = ins;
        }
        /// <summary>
        /// Same as get_a_0, for field d.
        /// </summary>
        static object get_d_3(ref object o)
        {
            return ((AldaRix.GameCore.Vector4)o).d;
        }
        /// <summary>
        /// Same copy, change and store-back steps as set_a_0, for field d.
        /// </summary>
        static void set_d_3(ref object o, object v)
        {
            var ins = (AldaRix.GameCore.Vector4)o;
            ins.d = (System.Single)v;
            o = ins;
        }
        /// <summary>
        /// Unboxes o and returns the value as object. For a value type this gives a separate boxed
        /// copy, so later changes to the clone do not reach o.
        /// </summary>
        static object PerformMemberwiseClone(ref object o)
        {
            var res = new AldaRix.GameCore.Vector4();
            res = (AldaRix.GameCore.Vector4)o;
            return res;
        }

        /// <summary>
        /// Pushes field a into __ret and returns the next slot as the new top.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_a_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.Vector4)o).a;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Converts the slot to float with CheckCLRTypes, then applies the same copy and store-back
        /// steps as set_a_0. It returns the slot pointer because nothing is pushed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_a_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @a = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::AldaRix.GameCore.Vector4)o;
            ins.a = @a;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as CopyToStack_a_0, for field b.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_b_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.Vector4)o).b;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same as AssignFromStack_a_0, for field b.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_b_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @b = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::AldaRix.GameCore.Vector4)o;
            ins.b = @b;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as CopyToStack_a_0, for field c.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_c_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.Vector4)o).c;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same as AssignFromStack_a_0, for field c.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_c_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @c = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::AldaRix.GameCore.Vector4)o;
            ins.c = @c;
            o = ins;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same as CopyToStack_a_0, for field d.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_d_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameCore.Vector4)o).d;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same as AssignFromStack_a_0, for field d.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_d_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            float @d = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var ins = (global::AldaRix.GameCore.Vector4)o;
            ins.d = @d;
            o = ins;
            return ptr_of_this_method;
        }
    }
}
