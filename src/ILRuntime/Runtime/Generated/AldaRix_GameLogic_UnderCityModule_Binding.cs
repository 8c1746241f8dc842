/*
 * Lets ILRuntime's interpreter call the static methods of UnderCityModule and read or write its
 * fields through direct handlers instead of reflection. Register looks up each member once and
 * installs its handlers in the AppDomain. The interpreter then calls those handlers with its
 * evaluation stack. Method handlers read their int arguments from the slots below the stack
 * pointer, call the real method, and return the first argument slot as the new stack top, with any
 * result written there. Each field gets boxed get and set handlers plus stack-level copy and
 * assign handlers, and these take effect only once Register has run on the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    partial class AldaRix_GameLogic_UnderCityModule_Binding
    {
        public unsafe static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on UnderCityModule itself, so an
            // inherited member with the same name is not found, and Public leaves out non-public
            // members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.UnderCityModule);
            // Each lookup passes exact parameter types, so GetMethod picks the overload that takes
            // a single Int32, and an overload with other parameters is not bound here.
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetUnderCityBossPositon", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetUnderCityBossPositon_0);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("Request_GetAward", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Request_GetAward_1);
            // An empty type array selects the parameterless overload.
            args = new Type[]{};
            method = type.GetMethod("Request_GetEnterInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Request_GetEnterInfo_2);
            args = new Type[]{};
            method = type.GetMethod("Request_GetJiJieInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Request_GetJiJieInfo_3);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("Request_EnterHouChang", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Request_EnterHouChang_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("Request_JiJie", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Request_JiJie_5);
            args = new Type[]{};
            method = type.GetMethod("Request_GetOneDoorInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Request_GetOneDoorInfo_6);

            // Every field registered below gets a boxed getter and setter plus a stack-level
            // copy/assign pair.
            field = type.GetField("IsPoisonTest", flag);
            app.RegisterCLRFieldGetter(field, get_IsPoisonTest_0);
            app.RegisterCLRFieldSetter(field, set_IsPoisonTest_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsPoisonTest_0, AssignFromStack_IsPoisonTest_0);
            field = type.GetField("UnderCityPoisonData", flag);
            app.RegisterCLRFieldGetter(field, get_UnderCityPoisonData_1);
            app.RegisterCLRFieldSetter(field, set_UnderCityPoisonData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_UnderCityPoisonData_1, AssignFromStack_UnderCityPoisonData_1);
            field = type.GetField("UnderCityBossID", flag);
            app.RegisterCLRFieldGetter(field, get_UnderCityBossID_2);
            app.RegisterCLRFieldSetter(field, set_UnderCityBossID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_UnderCityBossID_2, AssignFromStack_UnderCityBossID_2);
            // The copy and assign handlers for UnderCityBossState are defined at the end of the
            // class.
            field = type.GetField("UnderCityBossState", flag);
            app.RegisterCLRFieldGetter(field, get_UnderCityBossState_3);
            app.RegisterCLRFieldSetter(field, set_UnderCityBossState_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_UnderCityBossState_3, AssignFromStack_UnderCityBossState_3);
            field = type.GetField("TestPos", flag);
            app.RegisterCLRFieldGetter(field, get_TestPos_4);
            app.RegisterCLRFieldSetter(field, set_TestPos_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_TestPos_4, AssignFromStack_TestPos_4);
        }


        /// <summary>
        /// The single int argument sits one slot below __esp, and __ret points to that same slot,
        /// so the result overwrites the argument. With the argument in slot N, PushObject writes
        /// the result into N and returns N+1 as the new stack top.
        /// </summary>
        static unsafe StackObject* GetUnderCityBossPositon_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Integer arguments are stored inline in the slot's Value, so a plain cast reads them
            // without touching __mStack.
            System.Int32 @floorLevel = (Int32)ptr_of_this_method->Value;
            
            var result_of_this_method = AldaRix.GameLogic.UnderCityModule.GetUnderCityBossPositon(@floorLevel);
            
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This is the void form: returning __ret, which is the argument slot, pops the int and
        /// pushes nothing.
        /// </summary>
        static unsafe StackObject* Request_GetAward_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @floorLevel = (Int32)ptr_of_this_method->Value;
            
            AldaRix.GameLogic.UnderCityModule.Request_GetAward(@floorLevel);
            
            return __ret;
        }

        /// <summary>
        /// With no arguments, Minus(__esp, 0) leaves __ret equal to __esp, so the stack comes back
        /// unchanged.
        /// </summary>
        static unsafe StackObject* Request_GetEnterInfo_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            
            AldaRix.GameLogic.UnderCityModule.Request_GetEnterInfo();
            
            return __ret;
        }

        /// <summary>
        /// Follows the same no-argument pattern as Request_GetEnterInfo_2, with nothing popped or
        /// pushed.
        /// </summary>
        static unsafe StackObject* Request_GetJiJieInfo_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            
            AldaRix.GameLogic.UnderCityModule.Request_GetJiJieInfo();
            
            return __ret;
        }

        /// <summary>
        /// Follows the same one-int void pattern as Request_GetAward_1, where the argument is
        /// consumed and nothing is pushed.
        /// </summary>
        static unsafe StackObject* Request_EnterHouChang_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @floorLevel = (Int32)ptr_of_this_method->Value;
            
            AldaRix.GameLogic.UnderCityModule.Request_EnterHouChang(@floorLevel);
            
            return __ret;
        }

        /// <summary>
        /// Follows the same one-int void pattern: the argument slot is popped and no result is
        /// written.
        /// </summary>
        static unsafe StackObject* Request_JiJie_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @floorLevel = (Int32)ptr_of_this_method->Value;
            
            AldaRix.GameLogic.UnderCityModule.Request_JiJie(@floorLevel);
            
            return __ret;
        }

        /// <summary>
        /// Follows the no-argument pattern, so the stack pointer is returned as received.
        /// </summary>
        static unsafe StackObject* Request_GetOneDoorInfo_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            
            AldaRix.GameLogic.UnderCityModule.Request_GetOneDoorInfo();
            
            return __ret;
        }



        /// <summary>
        /// IsPoisonTest is static, so none of its four handlers uses the instance reference o.
        /// </summary>
        static object get_IsPoisonTest_0(ref object o)
        {
            return AldaRix.GameLogic.UnderCityModule.IsPoisonTest;
        }
        static unsafe StackObject* CopyToStack_IsPoisonTest_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = AldaRix.GameLogic.UnderCityModule.IsPoisonTest;

            // A bool travels as an Integer slot holding 1 for true and 0 for false. Returning
            // __ret + 1 reports that exactly one slot was filled.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }
        static void set_IsPoisonTest_0(ref object o, object v)
        {
            // Unboxing requires v to be a boxed bool, and any other boxed type throws
            // InvalidCastException.
            AldaRix.GameLogic.UnderCityModule.IsPoisonTest = (System.Boolean)v;
        }
        static unsafe StackObject* AssignFromStack_IsPoisonTest_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Only the value 1 reads as true, so 0, 2 or any other integer gives false. This
            // matches the 1/0 encoding written by CopyToStack_IsPoisonTest_0.
            System.Boolean @IsPoisonTest = ptr_of_this_method->Value == 1;
            AldaRix.GameLogic.UnderCityModule.IsPoisonTest = @IsPoisonTest;
            // Assign handlers return the slot they read from without advancing it.
            return ptr_of_this_method;
        }

        /// <summary>
        /// UnderCityPoisonData is an instance field, so o must be an UnderCityModule instance, and
        /// any other object makes the cast throw.
        /// </summary>
        static object get_UnderCityPoisonData_1(ref object o)
        {
            return ((AldaRix.GameLogic.UnderCityModule)o).UnderCityPoisonData;
        }
        static unsafe StackObject* CopyToStack_UnderCityPoisonData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((AldaRix.GameLogic.UnderCityModule)o).UnderCityPoisonData;

            // Object values are not stored inline in the slot. PushObject places them through
            // __mStack and returns the next free slot.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_UnderCityPoisonData_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.UnderCityModule)o).UnderCityPoisonData = (Server.Data.SCTLSLNotifyScenePoison)v;
        }
        static unsafe StackObject* AssignFromStack_UnderCityPoisonData_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // ToObject recovers the managed value held by the slot, and CheckCLRTypes converts it
            // to the CLR type before the cast.
            Server.Data.SCTLSLNotifyScenePoison @UnderCityPoisonData = (Server.Data.SCTLSLNotifyScenePoison)typeof(Server.Data.SCTLSLNotifyScenePoison).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.UnderCityModule)o).UnderCityPoisonData = @UnderCityPoisonData;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The int is returned boxed, as every getter here returns object.
        /// </summary>
        static object get_UnderCityBossID_2(ref object o)
        {
            return ((AldaRix.GameLogic.UnderCityModule)o).UnderCityBossID;
        }
        static unsafe StackObject* CopyToStack_UnderCityBossID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = ((AldaRix.GameLogic.UnderCityModule)o).UnderCityBossID;

            __ret->ObjectType = ObjectTypes.Integer;
            // An int fits directly in the slot's Value, so unlike the object-typed fields no
            // __mStack entry is used.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_UnderCityBossID_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.UnderCityModule)o).UnderCityBossID = (System.Int32)v;
        }
        static unsafe StackObject* AssignFromStack_UnderCityBossID_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // The slot's Value is cast to int without checking its ObjectType.
            System.Int32 @UnderCityBossID = (Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.UnderCityModule)o).UnderCityBossID = @UnderCityBossID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// UnderCityBossState is a long instance field, and o must be the owning UnderCityModule.
        /// </summary>
        static object get_UnderCityBossState_3(ref object o)
        {
            return ((AldaRix.GameLogic.UnderCityModule)o).UnderCityBossState;
        }
        /// <summary>
        /// v must be a boxed long, because a boxed int cannot be unboxed as Int64 and throws
        /// InvalidCastException.
        /// </summary>
        static void set_UnderCityBossState_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.UnderCityModule)o).UnderCityBossState = (System.Int64)v;
        }

        /// <summary>
        /// TestPos is static like IsPoisonTest, so o goes unused in all of its handlers.
        /// </summary>
        static object get_TestPos_4(ref object o)
        {
            return AldaRix.GameLogic.UnderCityModule.TestPos;
        }
        static unsafe StackObject* CopyToStack_TestPos_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {

            var result_of_this_method = AldaRix.GameLogic.UnderCityModule.TestPos;

            // Point values go through PushObject and __mStack rather than being written into the
            // slot by hand.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        static void set_TestPos_4(ref object o, object v)
        {
            // v must be a boxed Point, and any other type throws on the cast.
            AldaRix.GameLogic.UnderCityModule.TestPos = (AldaRix.Grid.Point)v;
        }
        static unsafe StackObject* AssignFromStack_TestPos_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            // Uses the same ToObject and CheckCLRTypes conversion as the poison data assignment,
            // this time targeting AldaRix.Grid.Point.
            AldaRix.Grid.Point @TestPos = (AldaRix.Grid.Point)typeof(AldaRix.Grid.Point).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            AldaRix.GameLogic.UnderCityModule.TestPos = @TestPos;
            return ptr_of_this_method;
        }




        /// <summary>
        /// Pushes the long through the generic PushObject call rather than filling the slot by hand
        /// as the int and bool handlers do.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_UnderCityBossState_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::AldaRix.GameLogic.UnderCityModule)o).UnderCityBossState;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_UnderCityBossState_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes is called in its static form with typeof(long) to convert the value
            // recovered by ToObject, and the result is then unboxed to long.
            long @UnderCityBossState = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::AldaRix.GameLogic.UnderCityModule)o).UnderCityBossState = @UnderCityBossState;
            return ptr_of_this_method;
        }
    }
}
