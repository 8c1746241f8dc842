/*
 * Binds PaiHangVO for ILRuntime-interpreted scripts, routing three methods
 * (GetBangDanName_Language, the PaiHangDesc getter and GetIntParam) and eight public fields to the
 * static handlers below instead of reflection. Nothing is bound until Register is called on the
 * AppDomain, which looks each member up by name and signature and hands over the matching
 * handlers. Method handlers take the instance and any int argument off the interpreter stack and
 * write the result into the instance's slot. Each field has a boxed getter and setter plus a
 * copy/assign pair that moves the value between the field and a stack slot. Int fields travel as
 * raw Integer slots, while the Vector3 list and the two float fields go through PushObject and
 * ToObject.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_PaiHangVO_Binding
    {
        /// <summary>
        /// Each lookup yields null when no public member declared on PaiHangVO matches the name
        /// and, for methods, the exact parameter types.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.PaiHangVO);

            // The empty Type array matches only a parameterless GetBangDanName_Language.
            args = new Type[]{};
            method = type.GetMethod("GetBangDanName_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetBangDanName_Language_0);

            args = new Type[]{};
            // PaiHangDesc is a property, so it is bound through its accessor name, and a script
            // read of the property reaches get_PaiHangDesc_1.
            method = type.GetMethod("get_PaiHangDesc", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_PaiHangDesc_1);

            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetIntParam", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetIntParam_2);


            // Each field gets four registrations: a boxed getter and setter, and a copy/assign
            // pair that moves the value between the field and a stack slot.
            field = type.GetField("SystemOpenId", flag);
            app.RegisterCLRFieldGetter(field, get_SystemOpenId_0);
            app.RegisterCLRFieldSetter(field, set_SystemOpenId_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_SystemOpenId_0, AssignFromStack_SystemOpenId_0);

            field = type.GetField("PaiMingMaxCount", flag);
            app.RegisterCLRFieldGetter(field, get_PaiMingMaxCount_1);
            app.RegisterCLRFieldSetter(field, set_PaiMingMaxCount_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_PaiMingMaxCount_1, AssignFromStack_PaiMingMaxCount_1);

            field = type.GetField("Offset", flag);
            app.RegisterCLRFieldGetter(field, get_Offset_2);
            app.RegisterCLRFieldSetter(field, set_Offset_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Offset_2, AssignFromStack_Offset_2);

            // CopyToStack_Scale_3 and AssignFromStack_Scale_3 sit near the end of the class and
            // pass the float as an object, unlike the int fields, which use raw Integer slots.
            field = type.GetField("Scale", flag);
            app.RegisterCLRFieldGetter(field, get_Scale_3);
            app.RegisterCLRFieldSetter(field, set_Scale_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_Scale_3, AssignFromStack_Scale_3);

            field = type.GetField("MirrorHeight", flag);
            app.RegisterCLRFieldGetter(field, get_MirrorHeight_4);
            app.RegisterCLRFieldSetter(field, set_MirrorHeight_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_MirrorHeight_4, AssignFromStack_MirrorHeight_4);

            field = type.GetField("BangDanType", flag);
            app.RegisterCLRFieldGetter(field, get_BangDanType_5);
            app.RegisterCLRFieldSetter(field, set_BangDanType_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_BangDanType_5, AssignFromStack_BangDanType_5);

            field = type.GetField("TiaoJianZhi", flag);
            app.RegisterCLRFieldGetter(field, get_TiaoJianZhi_6);
            app.RegisterCLRFieldSetter(field, set_TiaoJianZhi_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_TiaoJianZhi_6, AssignFromStack_TiaoJianZhi_6);

            field = type.GetField("Occupation", flag);
            app.RegisterCLRFieldGetter(field, get_Occupation_7);
            app.RegisterCLRFieldSetter(field, set_Occupation_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_Occupation_7, AssignFromStack_Occupation_7);



        }


        static StackObject* GetBangDanName_Language_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance is on the stack, so one slot is consumed and the returned object
            // takes its place, leaving the stack depth the same after the call.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.PaiHangVO instance_of_this_method = (AldaRix.GameLogic.PaiHangVO)typeof(AldaRix.GameLogic.PaiHangVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetBangDanName_Language();

            // PushObject keeps the returned reference in __mStack, points the slot at it and
            // returns the slot after it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* get_PaiHangDesc_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.PaiHangVO instance_of_this_method = (AldaRix.GameLogic.PaiHangVO)typeof(AldaRix.GameLogic.PaiHangVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The property getter runs here as ordinary CLR code, not in the interpreter.
            var result_of_this_method = instance_of_this_method.PaiHangDesc;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetIntParam_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // There are two slots: the instance at __esp - 2 and paraType at __esp - 1. With __esp
            // at 20, paraType comes from 19 and the instance from 18, the result goes to 18, and
            // 19 is the new top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int argument is read straight from Value, so this slot needs no object lookup and
            // is not freed.
            System.Int32 @paraType = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.PaiHangVO instance_of_this_method = (AldaRix.GameLogic.PaiHangVO)typeof(AldaRix.GameLogic.PaiHangVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetIntParam(@paraType);

            __ret->ObjectType = ObjectTypes.Integer;
            // The int result is stored raw with an Integer tag and no boxing.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }


        /// <summary>
        /// Boxes the int into an object, the shape every registered getter returns.
        /// </summary>
        static object get_SystemOpenId_0(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).SystemOpenId;
        }

        static StackObject* CopyToStack_SystemOpenId_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangVO)o).SystemOpenId;
            // The int goes straight into the slot, and __ret + 1 is the next free slot for the
            // caller.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing needs a boxed Int32 exactly: a boxed long or short throws InvalidCastException,
        /// and null throws NullReferenceException.
        /// </summary>
        static void set_SystemOpenId_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).SystemOpenId = (System.Int32)v;
        }

        static StackObject* AssignFromStack_SystemOpenId_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only Value is read, and the slot's ObjectType tag is not consulted.
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PaiHangVO)o).SystemOpenId = v;
            // The slot pointer is returned unchanged, since assigning only reads from it.
            return ptr_of_this_method;
        }

        static object get_PaiMingMaxCount_1(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).PaiMingMaxCount;
        }

        static StackObject* CopyToStack_PaiMingMaxCount_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangVO)o).PaiMingMaxCount;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_PaiMingMaxCount_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).PaiMingMaxCount = (System.Int32)v;
        }

        static StackObject* AssignFromStack_PaiMingMaxCount_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PaiHangVO)o).PaiMingMaxCount = v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the record's own list reference, not a copy.
        /// </summary>
        static object get_Offset_2(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).Offset;
        }

        /// <summary>
        /// Offset is a List of ZalbeRia.Vector3, so it is pushed as a reference and scripts share
        /// the same list instance as the record.
        /// </summary>
        static StackObject* CopyToStack_Offset_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangVO)o).Offset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be a List&lt;ZalbeRia.Vector3&gt; or null. The record then holds that same list
        /// object, so later changes made through v show up in the record.
        /// </summary>
        static void set_Offset_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).Offset = (System.Collections.Generic.List<ZalbeRia.Vector3>)v;
        }

        static StackObject* AssignFromStack_Offset_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The raw stack object is adapted by CheckCLRTypes and then cast, and a value of any
            // other type makes the cast throw InvalidCastException.
            System.Collections.Generic.List<ZalbeRia.Vector3> v = (System.Collections.Generic.List<ZalbeRia.Vector3>)typeof(System.Collections.Generic.List<ZalbeRia.Vector3>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.PaiHangVO)o).Offset = v;
            return ptr_of_this_method;
        }

        static object get_Scale_3(ref object o)
        {
            // Boxes the float. The paired setter unboxes with (System.Single), so a boxed double
            // handed to it throws InvalidCastException.
            return ((AldaRix.GameLogic.PaiHangVO)o).Scale;
        }

        static void set_Scale_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).Scale = (System.Single)v;
        }

        /// <summary>
        /// MirrorHeight is also a float and is boxed the same way as Scale.
        /// </summary>
        static object get_MirrorHeight_4(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).MirrorHeight;
        }

        static void set_MirrorHeight_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).MirrorHeight = (System.Single)v;
        }

        static object get_BangDanType_5(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).BangDanType;
        }

        /// <summary>
        /// BangDanType uses the same raw Integer encoding as SystemOpenId in both directions.
        /// </summary>
        static StackObject* CopyToStack_BangDanType_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangVO)o).BangDanType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BangDanType_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).BangDanType = (System.Int32)v;
        }

        static StackObject* AssignFromStack_BangDanType_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PaiHangVO)o).BangDanType = v;
            return ptr_of_this_method;
        }

        static object get_TiaoJianZhi_6(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).TiaoJianZhi;
        }

        /// <summary>
        /// TiaoJianZhi, like Occupation below, is an int field bound with the raw Integer encoding.
        /// </summary>
        static StackObject* CopyToStack_TiaoJianZhi_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangVO)o).TiaoJianZhi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_TiaoJianZhi_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).TiaoJianZhi = (System.Int32)v;
        }

        static StackObject* AssignFromStack_TiaoJianZhi_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PaiHangVO)o).TiaoJianZhi = v;
            return ptr_of_this_method;
        }

        static object get_Occupation_7(ref object o)
        {
            return ((AldaRix.GameLogic.PaiHangVO)o).Occupation;
        }

        static StackObject* CopyToStack_Occupation_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.PaiHangVO)o).Occupation;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_Occupation_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.PaiHangVO)o).Occupation = (System.Int32)v;
        }

        static StackObject* AssignFromStack_Occupation_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.PaiHangVO)o).Occupation = v;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Unlike the int fields, the float is handed to PushObject as an object instead of being
        /// written into Value, so PushObject decides the slot encoding from the boxed float.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_Scale_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PaiHangVO)o).Scale;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_Scale_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject reads the slot back as an object, and CheckCLRTypes adapts it to float
            // before the unboxing cast, which throws if the result is not a boxed float.
            float @Scale = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.PaiHangVO)o).Scale = @Scale;
            return ptr_of_this_method;
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_MirrorHeight_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.PaiHangVO)o).MirrorHeight;
            // MirrorHeight is pushed exactly as Scale is, through a boxed float.
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_MirrorHeight_4(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot the same way as AssignFromStack_Scale_3, so both float fields share
            // one path into and out of the stack.
            float @MirrorHeight = (float)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(float), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.PaiHangVO)o).MirrorHeight = @MirrorHeight;
            return ptr_of_this_method;
        }
    }
}
