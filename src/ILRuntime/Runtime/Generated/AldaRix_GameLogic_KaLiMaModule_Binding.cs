/*
 * Binds the KaLiMaModule singleton's methods and its PlayCallBack field for ILRuntime, so
 * interpreted code reaches them by direct stack manipulation instead of reflection. Register
 * resolves each public method by name and exact parameter list and hands the matching static
 * handler to the AppDomain. The field gets four accessors: two work on boxed objects and two work
 * on interpreter stack slots. Each instance handler reads arguments from the top of the stack
 * downward and finds the module instance in the lowest consumed slot. It then frees the slots that
 * hold object references, calls the module and writes any result where the instance used to be.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_KaLiMaModule_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on KaLiMaModule itself, so inherited
            // members are not found. Instance and Static together let one flag set match both the
            // static Instance accessor and the instance methods.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.KaLiMaModule);
            // An empty args array selects the parameterless overload. get_Instance is the accessor
            // method behind the Instance property, found by its CLR name.
            args = new Type[]{};
            method = type.GetMethod("get_Instance", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Instance_0);
            args = new Type[]{};
            method = type.GetMethod("ListShowSequenceGoodsIds", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ListShowSequenceGoodsIds_1);
            args = new Type[]{};
            method = type.GetMethod("Init", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Init_2);
            // The parameter list must match InitMonsterShowPosition's signature exactly, because
            // GetMethod with a types array picks the overload by these types.
            args = new Type[]{typeof(ZalbeRia.GameObject)};
            method = type.GetMethod("InitMonsterShowPosition", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, InitMonsterShowPosition_3);
            args = new Type[]{};
            method = type.GetMethod("IsHaveKaLiMaYinDaoTask", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsHaveKaLiMaYinDaoTask_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("IsSingleKalima", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, IsSingleKalima_5);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("ShowMonster", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, ShowMonster_6);
            args = new Type[]{};
            method = type.GetMethod("Clear3DData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Clear3DData_7);
            args = new Type[]{};
            method = type.GetMethod("SchoolUpToKaLiMaIsQuickGo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, SchoolUpToKaLiMaIsQuickGo_8);

            // Both pairs target the same field. The getter and setter pass the value as a boxed
            // object, while the field binding pair copies it to or from an interpreter stack slot.
            field = type.GetField("PlayCallBack", flag);
            app.RegisterCLRFieldGetter(field, get_PlayCallBack_0);
            app.RegisterCLRFieldSetter(field, set_PlayCallBack_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlayCallBack_0, AssignFromStack_PlayCallBack_0);


        }


        static StackObject* get_Instance_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;

            // With no arguments and no instance on the stack, the result goes into the slot at the
            // current top, so the stack grows by one.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 0);
            AldaRix.GameLogic.KaLiMaModule __ret = AldaRix.GameLogic.KaLiMaModule.Instance;
            object obj_result_of_this_method = __ret;
            // An adaptor wraps an object defined in interpreted code. Pushing its ILInstance hands
            // the interpreter its own object instead of the CLR wrapper.
            if(obj_result_of_this_method is CrossBindingAdaptorType)
            {    
                return ILIntepreter.PushObject(ptr_of_this_method, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(ptr_of_this_method, __mStack, __ret);
        }

        static StackObject* ListShowSequenceGoodsIds_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Only the instance occupies a slot here. The returned list replaces it, so the stack
            // height is the same after the call as before the arguments were pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's hold on the managed reference once it has been read. The
            // local variable still keeps the instance for the call below.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ListShowSequenceGoodsIds();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* Init_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Init();

            // Returning __ret without writing to it pops the instance and pushes nothing, which is
            // how a void call leaves the stack.
            return __ret;
        }

        static StackObject* InitMonsterShowPosition_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Two slots are consumed: the GameObject argument at the top and the instance below
            // it. The void result means __ret is returned as is, removing both.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Reference arguments go through StackObject.ToObject and CheckCLRTypes before the
            // cast, the same path used for the instance itself.
            ZalbeRia.GameObject obj = (ZalbeRia.GameObject)typeof(ZalbeRia.GameObject).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.InitMonsterShowPosition(obj);

            return __ret;
        }

        static StackObject* IsHaveKaLiMaYinDaoTask_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.IsHaveKaLiMaYinDaoTask();

            __ret->ObjectType = ObjectTypes.Integer;
            // A bool travels on the stack as an Integer slot holding 1 for true or 0 for false.
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* IsSingleKalima_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // An int is stored inline in the slot's Value, so its slot is not freed. Only the
            // instance slot holds a managed reference that needs releasing.
            System.Int32 key = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // For IsSingleKalima(3), the stack holds the instance and then 3. The bool lands in
            // the instance slot, and __ret + 1 leaves one value where there were two.
            var result_of_this_method = instance_of_this_method.IsSingleKalima(key);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }

        static StackObject* ShowMonster_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 key = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // ShowMonster is void, so unlike IsSingleKalima it returns __ret and both consumed
            // slots are simply dropped.
            instance_of_this_method.ShowMonster(key);

            return __ret;
        }

        static StackObject* Clear3DData_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            instance_of_this_method.Clear3DData();

            return __ret;
        }

        static StackObject* SchoolUpToKaLiMaIsQuickGo_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.KaLiMaModule instance_of_this_method = (AldaRix.GameLogic.KaLiMaModule)typeof(AldaRix.GameLogic.KaLiMaModule).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.SchoolUpToKaLiMaIsQuickGo();

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            return __ret + 1;
        }


        /// <summary>
        /// In this accessor and set_PlayCallBack_0, o is the KaLiMaModule instance, and the
        /// delegate is returned or received as a plain object.
        /// </summary>
        static object get_PlayCallBack_0(ref object o)
        {
            return ((AldaRix.GameLogic.KaLiMaModule)o).PlayCallBack;
        }

        /// <summary>
        /// Pushes the current delegate, possibly null, as an object reference into __ret and
        /// returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_PlayCallBack_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.KaLiMaModule)o).PlayCallBack;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast throws InvalidCastException if v is a delegate of another type. A null v stores
        /// null in the field.
        /// </summary>
        static void set_PlayCallBack_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.KaLiMaModule)o).PlayCallBack = (System.Action)v;
        }

        static StackObject* AssignFromStack_PlayCallBack_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stack value is converted by CheckCLRTypes to System.Action before the cast,
            // matching how reference arguments are handled elsewhere in this class.
            System.Action @PlayCallBack = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.KaLiMaModule)o).PlayCallBack = @PlayCallBack;
            // The pointer comes back unchanged, because assigning the field only reads the slot
            // and does not push a value.
            return ptr_of_this_method;
        }


    }
}
