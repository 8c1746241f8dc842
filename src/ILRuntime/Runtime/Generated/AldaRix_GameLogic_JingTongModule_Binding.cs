/*
 * Lets interpreted ILRuntime script code call JingTongModule's methods and fields directly on the
 * native CLR type, without going through reflection. Register looks up each method by its exact
 * parameter types and maps it to a static wrapper. For two fields it also installs a getter, a
 * setter and a pair of stack copy/assign delegates. Each wrapper reads its arguments off the
 * interpreter's evaluation stack from the top down, so the last argument is at esp-1 and the
 * instance or first argument sits deepest. It then releases reference slots, calls the real member
 * and writes any result into the deepest slot it consumed.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class AldaRix_GameLogic_JingTongModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly plus both Static and Instance lets GetMethod find static and instance
            // members declared on JingTongModule itself, but not inherited ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.JingTongModule);
            // Each args array must match the target's parameter types exactly, because GetMethod
            // with a null binder uses it to pick the overload.
            args = new Type[]{typeof(Server.Data.GoodsData)};
            method = type.GetMethod("CheckCanRed", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CheckCanRed_0);
            args = new Type[]{typeof(Server.Data.GoodsData), typeof(System.Boolean)};
            method = type.GetMethod("GetJingTongInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetJingTongInfo_1);
            args = new Type[]{typeof(System.Int64), typeof(System.Int32)};
            method = type.GetMethod("RequesrCMD_EQUIP_JINGTONG_RESULT", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RequesrCMD_EQUIP_JINGTONG_RESULT_2);
            args = new Type[]{typeof(System.Int64)};
            method = type.GetMethod("RequesrCMD_EQUIP_JINGTONG_WASH", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RequesrCMD_EQUIP_JINGTONG_WASH_3);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetAttrNameByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAttrNameByType_4);
            args = new Type[]{typeof(System.Int64), typeof(System.Int32)};
            method = type.GetMethod("RequesrCMD_SPR_EQUIP_JINGTONG_LOCK", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, RequesrCMD_SPR_EQUIP_JINGTONG_LOCK_5);
            // An empty type array selects the parameterless overload of GetUnSaveJingTongInfo.
            args = new Type[]{};
            method = type.GetMethod("GetUnSaveJingTongInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetUnSaveJingTongInfo_6);


            // A field gets two kinds of hooks: the getter/setter pair works on boxed objects, and
            // the binding pair reads or writes the value straight on the interpreter stack.
            field = type.GetField("IsOpenCheckRedPoint", flag);
            app.RegisterCLRFieldGetter(field, get_IsOpenCheckRedPoint_0);
            app.RegisterCLRFieldSetter(field, set_IsOpenCheckRedPoint_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsOpenCheckRedPoint_0, AssignFromStack_IsOpenCheckRedPoint_0);
            field = type.GetField("SCJingTongInfosDic", flag);
            app.RegisterCLRFieldGetter(field, get_SCJingTongInfosDic_1);
            app.RegisterCLRFieldSetter(field, set_SCJingTongInfosDic_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_SCJingTongInfosDic_1, AssignFromStack_SCJingTongInfosDic_1);


        }


        /// <summary>
        /// Static, one argument, so the result goes into esp-1, the slot the argument held. The
        /// bool is stored as an Integer (1 or 0), and returning __ret + 1 leaves exactly one value
        /// on the stack.
        /// </summary>
        static StackObject* CheckCanRed_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes converts the object taken from the stack slot to the CLR type before
            // the cast.
            Server.Data.GoodsData goods = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The argument slot is freed before __ret overwrites that same slot with the result.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = AldaRix.GameLogic.JingTongModule.CheckCanRed(goods);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// Instance method with two arguments, so three slots are used: the instance at esp-3,
        /// goods at esp-2 and needNew at esp-1. The instance slot becomes the return slot.
        /// </summary>
        static StackObject* GetJingTongInfo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Bools travel as integers in Value, so only exactly 1 reads as true. For a stack of
            // [instance, goods, true], esp-1 holds 1 and needNew is true. No Free is needed
            // because nothing is held in __mStack.
            System.Boolean needNew = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            Server.Data.GoodsData goods = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The instance is read last because it is the deepest slot.
            AldaRix.GameLogic.JingTongModule instance_of_this_method = (AldaRix.GameLogic.JingTongModule)typeof(AldaRix.GameLogic.JingTongModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetJingTongInfo(goods, needNew);

            // PushObject stores the returned reference in __mStack at the __ret slot and returns
            // the pointer just past it.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Static with one int argument: the int is read directly from the slot's Value, so there
        /// is nothing to free. The string result replaces that argument slot.
        /// </summary>
        static StackObject* GetAttrNameByType_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 type = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.JingTongModule.GetAttrNameByType(type);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// No declared parameters, but as an instance call the receiver still occupies one slot
        /// (esp-1), which then takes the result.
        /// </summary>
        static StackObject* GetUnSaveJingTongInfo_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.JingTongModule instance_of_this_method = (AldaRix.GameLogic.JingTongModule)typeof(AldaRix.GameLogic.JingTongModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetUnSaveJingTongInfo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



        /// <summary>
        /// IsOpenCheckRedPoint is static, so o (the owning instance) is ignored and the value comes
        /// back boxed.
        /// </summary>
        static object get_IsOpenCheckRedPoint_0(ref object o)
        {
            return AldaRix.GameLogic.JingTongModule.IsOpenCheckRedPoint;
        }

        /// <summary>
        /// Writes the bool into __ret in the same 1/0 Integer form as the method wrappers use, then
        /// advances past it.
        /// </summary>
        static StackObject* CopyToStack_IsOpenCheckRedPoint_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = AldaRix.GameLogic.JingTongModule.IsOpenCheckRedPoint;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        /// <summary>
        /// The unboxing cast expects v to be a boxed bool.
        /// </summary>
        static void set_IsOpenCheckRedPoint_0(ref object o, object v)
        {
            AldaRix.GameLogic.JingTongModule.IsOpenCheckRedPoint = (System.Boolean)v;
        }

        /// <summary>
        /// Reads the bool from the slot's Value, where any value other than 1 becomes false. The
        /// pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_IsOpenCheckRedPoint_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsOpenCheckRedPoint = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.JingTongModule.IsOpenCheckRedPoint = @IsOpenCheckRedPoint;
            return ptr_of_this_method;
        }

        /// <summary>
        /// SCJingTongInfosDic is an instance field, so o must be the JingTongModule object and is
        /// cast to reach it.
        /// </summary>
        static object get_SCJingTongInfosDic_1(ref object o)
        {
            return ((AldaRix.GameLogic.JingTongModule)o).SCJingTongInfosDic;
        }

        /// <summary>
        /// The dictionary reference is stored through __mStack like any object return.
        /// </summary>
        static StackObject* CopyToStack_SCJingTongInfosDic_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.JingTongModule)o).SCJingTongInfosDic;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_SCJingTongInfosDic_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.JingTongModule)o).SCJingTongInfosDic = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipDevelopInfo>)v;
        }

        /// <summary>
        /// Converts the stack object to the Int32-to-EquipDevelopInfo dictionary type before
        /// assigning it to the instance in o.
        /// </summary>
        static StackObject* AssignFromStack_SCJingTongInfosDic_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipDevelopInfo> @SCJingTongInfosDic = (System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipDevelopInfo>)typeof(System.Collections.Generic.Dictionary<System.Int32, Server.Data.EquipDevelopInfo>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.JingTongModule)o).SCJingTongInfosDic = @SCJingTongInfosDic;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Void instance method with three slots (instance, DBID, operateType). Unlike the other
        /// method wrappers, the primitive arguments are read by converting the stack object with
        /// CheckCLRTypes, not from Value directly.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* RequesrCMD_EQUIP_JINGTONG_RESULT_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // operateType is at the top of the stack (esp-1) because it is the last parameter.
            int @operateType = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @DBID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The instance is in the deepest slot, esp-3.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.JingTongModule instance_of_this_method = (global::AldaRix.GameLogic.JingTongModule)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.JingTongModule), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order (DBID, then operateType), the reverse of
            // the order they were read.
            instance_of_this_method.RequesrCMD_EQUIP_JINGTONG_RESULT(@DBID, @operateType);
            // Returning __ret (esp-3) without writing a value pops all three slots, since the
            // method returns nothing.
            return __ret;
        }

        /// <summary>
        /// Void instance method with one long parameter, so two slots are used: the instance at
        /// esp-2 and DBID at esp-1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* RequesrCMD_EQUIP_JINGTONG_WASH_3(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            long @DBID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            global::AldaRix.GameLogic.JingTongModule instance_of_this_method = (global::AldaRix.GameLogic.JingTongModule)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.JingTongModule), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.RequesrCMD_EQUIP_JINGTONG_WASH(@DBID);
            // Returning esp-2 pops both slots and leaves no value behind.
            return __ret;
        }

        /// <summary>
        /// Same layout as the RESULT wrapper: the instance at esp-3, DBID at esp-2 and Index at
        /// esp-1.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* RequesrCMD_SPR_EQUIP_JINGTONG_LOCK_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            int @Index = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            long @DBID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            global::AldaRix.GameLogic.JingTongModule instance_of_this_method = (global::AldaRix.GameLogic.JingTongModule)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::AldaRix.GameLogic.JingTongModule), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Index is read first off the top of the stack but passed second, matching the (long,
            // int) signature registered for this method.
            instance_of_this_method.RequesrCMD_SPR_EQUIP_JINGTONG_LOCK(@DBID, @Index);
            // Nothing is pushed, so the three consumed slots are simply dropped.
            return __ret;
        }
    }
}
