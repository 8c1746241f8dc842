/*
 * Exposes Server.Data.SCSuitActivedInfos to ILRuntime-interpreted code. This covers its five int
 * suit-ID fields, its byte[] HotFixBytes field and its public parameterless constructor. Register
 * gives the AppDomain a boxed getter and setter for each field, plus a CopyToStack and
 * AssignFromStack pair that moves the value between interpreter stack slots and the field. The int
 * fields travel as raw Integer slots, while the array goes through PushObject and ToObject with
 * CheckCLRTypes. The constructor is redirected to Ctor_0, so interpreted code that creates the
 * type runs a direct new instead of reflective invocation.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static delegates, and does nothing until Register is called with an AppDomain.
    /// </summary>
    unsafe class Server_Data_SCSuitActivedInfos_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Matches public members declared on this type itself, both static and instance, and
            // the same flags drive both GetField and GetConstructor.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.SCSuitActivedInfos);
            field = type.GetField("ForgeActivedSuitID", flag);
            app.RegisterCLRFieldGetter(field, get_ForgeActivedSuitID_0);
            app.RegisterCLRFieldSetter(field, set_ForgeActivedSuitID_0);
            // Each field is registered in three steps: the boxed getter, the boxed setter, and
            // then the stack pair the interpreter can use to avoid boxing.
            app.RegisterCLRFieldBinding(field, CopyToStack_ForgeActivedSuitID_0, AssignFromStack_ForgeActivedSuitID_0);

            field = type.GetField("ZhuiJiaActivedSuitID", flag);
            app.RegisterCLRFieldGetter(field, get_ZhuiJiaActivedSuitID_1);
            app.RegisterCLRFieldSetter(field, set_ZhuiJiaActivedSuitID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhuiJiaActivedSuitID_1, AssignFromStack_ZhuiJiaActivedSuitID_1);

            field = type.GetField("GemStoneActivedSuitID", flag);
            app.RegisterCLRFieldGetter(field, get_GemStoneActivedSuitID_2);
            app.RegisterCLRFieldSetter(field, set_GemStoneActivedSuitID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_GemStoneActivedSuitID_2, AssignFromStack_GemStoneActivedSuitID_2);

            field = type.GetField("ExcellentActivedSuitID", flag);
            app.RegisterCLRFieldGetter(field, get_ExcellentActivedSuitID_3);
            app.RegisterCLRFieldSetter(field, set_ExcellentActivedSuitID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ExcellentActivedSuitID_3, AssignFromStack_ExcellentActivedSuitID_3);

            field = type.GetField("ElementGemSuitID", flag);
            app.RegisterCLRFieldGetter(field, get_ElementGemSuitID_4);
            app.RegisterCLRFieldSetter(field, set_ElementGemSuitID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_ElementGemSuitID_4, AssignFromStack_ElementGemSuitID_4);

            // Unlike the int fields above it, HotFixBytes holds a reference, so its stack pair
            // stores it through the managed object list rather than in the slot's Value.
            field = type.GetField("HotFixBytes", flag);
            app.RegisterCLRFieldGetter(field, get_HotFixBytes_5);
            app.RegisterCLRFieldSetter(field, set_HotFixBytes_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_HotFixBytes_5, AssignFromStack_HotFixBytes_5);


            // An empty type list selects the parameterless constructor.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // After this, a constructor call from interpreted code runs Ctor_0 rather than going
            // through reflection.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }



        /// <summary>
        /// Boxes the int into an object for the reflection-style getter.
        /// </summary>
        static object get_ForgeActivedSuitID_0(ref object o)
        {
            return ((global::Server.Data.SCSuitActivedInfos)o).ForgeActivedSuitID;
        }

        static unsafe StackObject* CopyToStack_ForgeActivedSuitID_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCSuitActivedInfos)o).ForgeActivedSuitID;
                // For ForgeActivedSuitID = 12, the slot becomes ObjectType Integer with Value 12,
                // written in place with no boxing.
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                // Returns the slot just past the one written, which is the next free stack
                // position.
                return __ret + 1;
        }

        /// <summary>
        /// The cast unboxes, so v must be a boxed int; a boxed long or short would throw
        /// InvalidCastException.
        /// </summary>
        static void set_ForgeActivedSuitID_0(ref object o, object v)
        {
            ((global::Server.Data.SCSuitActivedInfos)o).ForgeActivedSuitID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ForgeActivedSuitID_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    // Reads Value as is, without checking ObjectType, so the caller has to supply
                    // an Integer slot.
                    System.Int32 @ForgeActivedSuitID = ptr_of_this_method->Value;
            ((global::Server.Data.SCSuitActivedInfos)o).ForgeActivedSuitID = ForgeActivedSuitID;
            // Returns the same pointer it was given, so this assignment moves no stack position.
            return ptr_of_this_method;
        }

        static object get_ZhuiJiaActivedSuitID_1(ref object o)
        {
            return ((global::Server.Data.SCSuitActivedInfos)o).ZhuiJiaActivedSuitID;
        }

        /// <summary>
        /// Same raw Integer path as ForgeActivedSuitID, applied to ZhuiJiaActivedSuitID.
        /// </summary>
        static unsafe StackObject* CopyToStack_ZhuiJiaActivedSuitID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCSuitActivedInfos)o).ZhuiJiaActivedSuitID;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;
        }

        static void set_ZhuiJiaActivedSuitID_1(ref object o, object v)
        {
            ((global::Server.Data.SCSuitActivedInfos)o).ZhuiJiaActivedSuitID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ZhuiJiaActivedSuitID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    // As with the other int fields, the slot's Value is taken directly, which
                    // relies on the slot holding an int.
                    System.Int32 @ZhuiJiaActivedSuitID = ptr_of_this_method->Value;
            ((global::Server.Data.SCSuitActivedInfos)o).ZhuiJiaActivedSuitID = ZhuiJiaActivedSuitID;
            return ptr_of_this_method;
        }

        static object get_GemStoneActivedSuitID_2(ref object o)
        {
            return ((global::Server.Data.SCSuitActivedInfos)o).GemStoneActivedSuitID;
        }

        /// <summary>
        /// Same raw Integer path, applied to GemStoneActivedSuitID.
        /// </summary>
        static unsafe StackObject* CopyToStack_GemStoneActivedSuitID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCSuitActivedInfos)o).GemStoneActivedSuitID;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;
        }

        static void set_GemStoneActivedSuitID_2(ref object o, object v)
        {
            ((global::Server.Data.SCSuitActivedInfos)o).GemStoneActivedSuitID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_GemStoneActivedSuitID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    System.Int32 @GemStoneActivedSuitID = ptr_of_this_method->Value;
            ((global::Server.Data.SCSuitActivedInfos)o).GemStoneActivedSuitID = GemStoneActivedSuitID;
            return ptr_of_this_method;
        }

        static object get_ExcellentActivedSuitID_3(ref object o)
        {
            return ((global::Server.Data.SCSuitActivedInfos)o).ExcellentActivedSuitID;
        }

        /// <summary>
        /// Same raw Integer path, applied to ExcellentActivedSuitID.
        /// </summary>
        static unsafe StackObject* CopyToStack_ExcellentActivedSuitID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCSuitActivedInfos)o).ExcellentActivedSuitID;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;
        }

        static void set_ExcellentActivedSuitID_3(ref object o, object v)
        {
            ((global::Server.Data.SCSuitActivedInfos)o).ExcellentActivedSuitID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ExcellentActivedSuitID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    System.Int32 @ExcellentActivedSuitID = ptr_of_this_method->Value;
            ((global::Server.Data.SCSuitActivedInfos)o).ExcellentActivedSuitID = ExcellentActivedSuitID;
            return ptr_of_this_method;
        }

        static object get_ElementGemSuitID_4(ref object o)
        {
            return ((global::Server.Data.SCSuitActivedInfos)o).ElementGemSuitID;
        }

        /// <summary>
        /// Same raw Integer path, applied to ElementGemSuitID.
        /// </summary>
        static unsafe StackObject* CopyToStack_ElementGemSuitID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCSuitActivedInfos)o).ElementGemSuitID;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;
        }

        static void set_ElementGemSuitID_4(ref object o, object v)
        {
            ((global::Server.Data.SCSuitActivedInfos)o).ElementGemSuitID = (System.Int32)v;
        }

        static unsafe StackObject* AssignFromStack_ElementGemSuitID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    System.Int32 @ElementGemSuitID = ptr_of_this_method->Value;
            ((global::Server.Data.SCSuitActivedInfos)o).ElementGemSuitID = ElementGemSuitID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the array reference itself, or null if the field is null.
        /// </summary>
        static object get_HotFixBytes_5(ref object o)
        {
            return ((global::Server.Data.SCSuitActivedInfos)o).HotFixBytes;
        }

        static unsafe StackObject* CopyToStack_HotFixBytes_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((global::Server.Data.SCSuitActivedInfos)o).HotFixBytes;
                // PushObject is the path here because an array cannot sit in the slot's Value. The
                // call writes into the __ret slot and returns the next free slot.
                return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null or a byte[], and any other type throws InvalidCastException.
        /// </summary>
        static void set_HotFixBytes_5(ref object o, object v)
        {
            ((global::Server.Data.SCSuitActivedInfos)o).HotFixBytes = (System.Byte[])v;
        }

        static unsafe StackObject* AssignFromStack_HotFixBytes_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
                    // ToObject takes the object that the slot refers to, and CheckCLRTypes coerces
                    // it to byte[] before the cast; the field then holds that same reference.
                    System.Byte[] @HotFixBytes = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.SCSuitActivedInfos)o).HotFixBytes = HotFixBytes;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Handles the redirected parameterless constructor call. Both __method and isNewObj are
        /// received but not read.
        /// </summary>
        static unsafe StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus steps back over the arguments to find where the result goes. With 0 arguments
            // it is __esp itself, while a constructor taking 2 would return __esp - 2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            // Calls the real constructor directly, so any work the constructor does runs here.
            var result_of_this_method = new global::Server.Data.SCSuitActivedInfos();

            // Places the new instance in the return slot and hands the next free slot back to the
            // interpreter.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
