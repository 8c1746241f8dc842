/*
 * Lets ILRuntime scripts read and write the three int fields of CSHandChoicePack and create it
 * with no arguments. Register must run on the AppDomain before scripts touch the type. It looks up
 * each field by name and gives the interpreter two pairs of delegates per field. The first pair is
 * a getter and setter that pass the value as a boxed object. The second pair moves the int
 * directly between the field and an interpreter stack slot. The parameterless constructor is
 * redirected to Ctor_0, which builds the object and pushes it for the caller.
 */
namespace ILRuntime.Runtime.Generated
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using ILRuntime.Runtime.Intepreter;
    using ILRuntime.Runtime.Stack;
    internal class AldaRix_GameLogic_CSHandChoicePack_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly leaves out inherited members, so a field declared only on a base type
            // would not be found by these lookups. Static is in the set, so static members can
            // also be found with the same flags.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::AldaRix.GameLogic.CSHandChoicePack);
            // Each field's delegates share one numeric suffix, here 0. The getter and setter serve
            // object-based access, and the binding pair below serves direct stack access.
            field = type.GetField("sourceGoodsId", flag);
            app.RegisterCLRFieldGetter(field, get_sourceGoodsId_0);
            app.RegisterCLRFieldSetter(field, set_sourceGoodsId_0);
            // The copy routine pushes the field's value onto the interpreter stack. The assign
            // routine writes a stack slot's value into the field.
            app.RegisterCLRFieldBinding(field, CopyToStack_sourceGoodsId_0, AssignFromStack_sourceGoodsId_0);
            field = type.GetField("sourceCount", flag);
            app.RegisterCLRFieldGetter(field, get_sourceCount_1);
            app.RegisterCLRFieldSetter(field, set_sourceCount_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_sourceCount_1, AssignFromStack_sourceCount_1);
            field = type.GetField("targetGoodsId", flag);
            app.RegisterCLRFieldGetter(field, get_targetGoodsId_2);
            app.RegisterCLRFieldSetter(field, set_targetGoodsId_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_targetGoodsId_2, AssignFromStack_targetGoodsId_2);


            // An empty Type array selects the constructor that takes no parameters.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }
        /// <summary>
        /// The int is returned boxed because the delegate's return type is object.
        /// </summary>
        static object get_sourceGoodsId_0(ref object o)
        {
            return ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceGoodsId;
        }

        /// <summary>
        /// Writes the value into the slot at __ret as ObjectTypes.Integer and returns the slot
        /// after it as the new stack top. For example, a sourceGoodsId of 1001 gives a slot of
        /// {Integer, 1001} and returns __ret + 1.
        /// </summary>
        static unsafe StackObject* CopyToStack_sourceGoodsId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceGoodsId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// v must be a boxed Int32. The unboxing cast throws InvalidCastException for any other
        /// boxed type, including a long, and NullReferenceException for null.
        /// </summary>
        static void set_sourceGoodsId_0(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceGoodsId = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int straight from the slot's Value field. It returns the same pointer, so the
        /// stack is neither pushed nor popped here.
        /// </summary>
        static unsafe StackObject* AssignFromStack_sourceGoodsId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @sourceGoodsId = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceGoodsId = @sourceGoodsId;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Same four-delegate pattern for sourceCount, with suffix 1.
        /// </summary>
        static object get_sourceCount_1(ref object o)
        {
            return ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceCount;
        }

        static unsafe StackObject* CopyToStack_sourceCount_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_sourceCount_1(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceCount = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_sourceCount_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @sourceCount = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.CSHandChoicePack)o).sourceCount = @sourceCount;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Same pattern for targetGoodsId, with suffix 2.
        /// </summary>
        static object get_targetGoodsId_2(ref object o)
        {
            return ((global::AldaRix.GameLogic.CSHandChoicePack)o).targetGoodsId;
        }

        static unsafe StackObject* CopyToStack_targetGoodsId_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.CSHandChoicePack)o).targetGoodsId;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_targetGoodsId_2(ref object o, object v)
        {
            ((global::AldaRix.GameLogic.CSHandChoicePack)o).targetGoodsId = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_targetGoodsId_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @targetGoodsId = ptr_of_this_method->Value;

            ((global::AldaRix.GameLogic.CSHandChoicePack)o).targetGoodsId = @targetGoodsId;
            return ptr_of_this_method;
        }


        /// <summary>
        /// The constructor takes no arguments, so Minus(__esp, 0) is __esp itself. The new object
        /// goes into the slot at the current top, and PushObject returns the pointer just past it.
        /// isNewObj is not read.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr_of_this_method = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = new global::AldaRix.GameLogic.CSHandChoicePack();

            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, result_of_this_method);
        }



    }
}
