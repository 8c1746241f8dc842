/*
 * Registers handlers that let interpreted ILRuntime code call members of the host type
 * AldaRix.GameLogic.QualityCheckButtonsVO straight from the interpreter stack instead of through
 * reflection. Register looks up nine methods and four fields by name and exact parameter types,
 * then maps each one to a static handler below. Each method handler reads its arguments from the
 * slots just under the stack pointer, frees object slots it has consumed, calls the real member,
 * and writes the result into the lowest argument slot. Each field gets boxed getter and setter
 * handlers plus stack copy and assign handlers. Register has to run on the AppDomain before
 * interpreted code reaches these members.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_QualityCheckButtonsVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on QualityCheckButtonsVO itself, not
            // inherited ones, while Instance and Static together let one flag set serve both the
            // instance members and the static ones.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.QualityCheckButtonsVO);

            // The args array must match the declared parameter types exactly; an empty array
            // selects only the parameterless overload.
            args = new Type[]{};
            // get_ShowText is the accessor the compiler generates for the ShowText property, so
            // registering it redirects interpreted property reads as well.
            method = type.GetMethod("get_ShowText", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_ShowText_0);
            args = new Type[]{typeof(EFunctionType)};
            method = type.GetMethod("GetQualityVoByType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetQualityVoByType_1);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("EquipCanBeRecycled", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, EquipCanBeRecycled_2);
            args = new Type[]{};
            method = type.GetMethod("GetDonateQualityVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetDonateQualityVo_3);
            args = new Type[]{};
            method = type.GetMethod("GetJuanXianQuality", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetJuanXianQuality_4);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetVoByDonateQuality", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetVoByDonateQuality_5);
            args = new Type[]{};
            method = type.GetMethod("GetQualityName_Language", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetQualityName_Language_6);
            args = new Type[]{};
            method = type.GetMethod("GetRefineQualityVo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetRefineQualityVo_7);
            args = new Type[]{typeof(EFunctionType)};
            method = type.GetMethod("GetAllQualityValueByFunType", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetAllQualityValueByFunType_8);

            // Each field gets four handlers: a boxed getter and setter working on object, and a
            // copy/assign pair registered through RegisterCLRFieldBinding that works directly on
            // StackObject slots.
            field = type.GetField("FunctionType", flag);
            app.RegisterCLRFieldGetter(field, get_FunctionType_0);
            app.RegisterCLRFieldSetter(field, set_FunctionType_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_FunctionType_0, AssignFromStack_FunctionType_0);
            field = type.GetField("ShowTextLevel", flag);
            app.RegisterCLRFieldGetter(field, get_ShowTextLevel_1);
            app.RegisterCLRFieldSetter(field, set_ShowTextLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_ShowTextLevel_1, AssignFromStack_ShowTextLevel_1);
            field = type.GetField("Quality", flag);
            app.RegisterCLRFieldGetter(field, get_Quality_2);
            app.RegisterCLRFieldSetter(field, set_Quality_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_Quality_2, AssignFromStack_Quality_2);
            field = type.GetField("DonateLevel", flag);
            app.RegisterCLRFieldGetter(field, get_DonateLevel_3);
            app.RegisterCLRFieldSetter(field, set_DonateLevel_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_DonateLevel_3, AssignFromStack_DonateLevel_3);


        }


        /// <summary>
        /// Handles the instance property getter; the only stack entry is the instance itself, one
        /// slot below __esp.
        /// </summary>
        static StackObject* get_ShowText_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret and the instance pointer name the same slot, so the result overwrites the
            // instance and the stack shrinks by nothing net: one entry in, one out.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.QualityCheckButtonsVO instance_of_this_method = (AldaRix.GameLogic.QualityCheckButtonsVO)typeof(AldaRix.GameLogic.QualityCheckButtonsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The instance slot is released before the call so that PushObject can write the
            // result into it.
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.ShowText;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles the static method taking one EFunctionType; the enum comes off the stack as an
        /// object and CheckCLRTypes converts it to the enum type before the cast.
        /// </summary>
        static StackObject* GetQualityVoByType_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            EFunctionType funcType = (EFunctionType)typeof(EFunctionType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.GetQualityVoByType(funcType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The int argument is held inline in the slot's Value, so it is read directly and no Free
        /// call follows.
        /// </summary>
        static StackObject* EquipCanBeRecycled_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @quality = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.EquipCanBeRecycled(@quality);

            // A bool result is stored as an Integer slot, for example true becomes Value 1 and
            // false becomes Value 0.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method ? 1 : 0;
            // Returning __ret + 1 tells the interpreter that exactly one slot, the result, now
            // sits above the old argument base.
            return __ret + 1;
        }

        /// <summary>
        /// Handles a static method with no arguments, so nothing is read or freed.
        /// </summary>
        static StackObject* GetDonateQualityVo_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) is __esp itself, so the result is pushed at the current top and the
            // stack grows by one slot.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.GetDonateQualityVo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same zero-argument pattern as GetDonateQualityVo_3, for GetJuanXianQuality.
        /// </summary>
        static StackObject* GetJuanXianQuality_4(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.GetJuanXianQuality();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Reads the int argument inline like EquipCanBeRecycled_2, but the result is an object and
        /// goes through PushObject rather than being written to Value.
        /// </summary>
        static StackObject* GetVoByDonateQuality_5(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @quality = ptr_of_this_method->Value;


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.GetVoByDonateQuality(@quality);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Instance method with no parameters, handled like the ShowText getter: the instance slot
        /// is read, freed and then reused for the result.
        /// </summary>
        static StackObject* GetQualityName_Language_6(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            AldaRix.GameLogic.QualityCheckButtonsVO instance_of_this_method = (AldaRix.GameLogic.QualityCheckButtonsVO)typeof(AldaRix.GameLogic.QualityCheckButtonsVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.GetQualityName_Language();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same zero-argument pattern as GetDonateQualityVo_3, for GetRefineQualityVo.
        /// </summary>
        static StackObject* GetRefineQualityVo_7(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.GetRefineQualityVo();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Same enum-argument pattern as GetQualityVoByType_1, for GetAllQualityValueByFunType.
        /// </summary>
        static StackObject* GetAllQualityValueByFunType_8(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            EFunctionType funcType = (EFunctionType)typeof(EFunctionType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = AldaRix.GameLogic.QualityCheckButtonsVO.GetAllQualityValueByFunType(funcType);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// Boxed getter used for reflection-style access; the int field value comes back boxed as
        /// object.
        /// </summary>
        static object get_FunctionType_0(ref object o)
        {
            return ((AldaRix.GameLogic.QualityCheckButtonsVO)o).FunctionType;
        }
        /// <summary>
        /// Writes the int FunctionType value straight into the __ret slot as an Integer and returns
        /// the next free slot.
        /// </summary>
        static StackObject* CopyToStack_FunctionType_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.QualityCheckButtonsVO)o).FunctionType;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast unboxes v as Int32, so v must be a boxed int; a boxed long, for example, throws
        /// InvalidCastException.
        /// </summary>
        static void set_FunctionType_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).FunctionType = (System.Int32)v;
        }
        /// <summary>
        /// Takes the new value from the slot's inline Value and returns the same pointer, leaving
        /// any stack movement to the caller.
        /// </summary>
        static StackObject* AssignFromStack_FunctionType_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @FunctionType = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).FunctionType = @FunctionType;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for ShowTextLevel, another int field handled the same way as FunctionType.
        /// </summary>
        static object get_ShowTextLevel_1(ref object o)
        {
            return ((AldaRix.GameLogic.QualityCheckButtonsVO)o).ShowTextLevel;
        }
        /// <summary>
        /// Copies ShowTextLevel into the slot as an Integer, one slot consumed.
        /// </summary>
        static StackObject* CopyToStack_ShowTextLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.QualityCheckButtonsVO)o).ShowTextLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as Int32, with the same requirement on the boxed type as set_FunctionType_0.
        /// </summary>
        static void set_ShowTextLevel_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).ShowTextLevel = (System.Int32)v;
        }
        /// <summary>
        /// Reads ShowTextLevel from the slot's inline Value; the pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ShowTextLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @ShowTextLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).ShowTextLevel = @ShowTextLevel;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Quality is an int array, so the boxed getter returns the array reference itself.
        /// </summary>
        static object get_Quality_2(ref object o)
        {
            return ((AldaRix.GameLogic.QualityCheckButtonsVO)o).Quality;
        }
        /// <summary>
        /// Because Quality is a reference, it cannot sit in Value; PushObject places it on the
        /// managed object stack and returns the next slot.
        /// </summary>
        static StackObject* CopyToStack_Quality_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.QualityCheckButtonsVO)o).Quality;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null v passes the Int32[] cast and leaves the field null; an object of any other type
        /// throws InvalidCastException.
        /// </summary>
        static void set_Quality_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).Quality = (System.Int32[])v;
        }
        /// <summary>
        /// The array is recovered from the managed stack through ToObject and checked with
        /// CheckCLRTypes before it is assigned, unlike the int fields, which read Value.
        /// </summary>
        static StackObject* AssignFromStack_Quality_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32[] @Quality = (System.Int32[])typeof(System.Int32[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).Quality = @Quality;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Boxed getter for DonateLevel, an int field like FunctionType.
        /// </summary>
        static object get_DonateLevel_3(ref object o)
        {
            return ((AldaRix.GameLogic.QualityCheckButtonsVO)o).DonateLevel;
        }
        /// <summary>
        /// Writes DonateLevel into the slot as an Integer and advances by one slot.
        /// </summary>
        static StackObject* CopyToStack_DonateLevel_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.QualityCheckButtonsVO)o).DonateLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// Unboxes v as Int32, so only a boxed int is accepted.
        /// </summary>
        static void set_DonateLevel_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).DonateLevel = (System.Int32)v;
        }
        /// <summary>
        /// Reads DonateLevel from the slot's inline Value and returns the pointer unchanged,
        /// matching the other int assign handlers.
        /// </summary>
        static StackObject* AssignFromStack_DonateLevel_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @DonateLevel = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.QualityCheckButtonsVO)o).DonateLevel = @DonateLevel;
            return ptr_of_this_method;
        }



    }
}
