/*
 * Connects the ILRuntime interpreter to the compiled Server.Data.ZhanMengData type, so interpreted
 * code can call its three Copy methods and its parameterless constructor, and can read or write
 * its seventeen public fields. Register looks up each member once by reflection and gives the
 * AppDomain a static delegate for it; the interpreter then calls those delegates. Method
 * redirections read their arguments off the interpreter's StackObject stack from the top down,
 * call the real method, and return the new stack top. Each field gets boxed getter and setter
 * delegates plus a CopyToStack and AssignFromStack pair that moves the value between the field and
 * a stack slot.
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
    unsafe partial class Server_Data_ZhanMengData_Binding
    {
        /// <summary>
        /// Registers every binding in this class on one AppDomain. The locals method, field and
        /// args are shared and reassigned for each member, so each lookup must be followed by its
        /// own registration before the next lookup overwrites the local.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup to members declared on ZhanMengData itself, so a
            // member inherited from a base class is not found here. Public, Instance and Static
            // together cover both instance and static public members.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Server.Data.ZhanMengData);
            // These parameter types must match the CopyZhanMengDetailData signature exactly and in
            // order: long, string, int, int, Dictionary<int,string>, then four ints. GetMethod
            // with an explicit Type array returns null if the declared signature differs in any
            // position.
            args = new Type[]{typeof(System.Int64), typeof(System.String), typeof(System.Int32), typeof(System.Int32), typeof(System.Collections.Generic.Dictionary<System.Int32, System.String>), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("CopyZhanMengDetailData", flag, null, args, null);
            // From here on, the interpreter's call to this MethodBase goes to
            // CopyZhanMengDetailData_0, which unpacks ten stack slots: the instance and nine
            // arguments.
            app.RegisterCLRMethodRedirection(method, CopyZhanMengDetailData_0);
            // CopyJuanXianData is matched by an int followed by a List<int>, which are the two
            // values CopyJuanXianData_1 reads besides the instance.
            args = new Type[]{typeof(System.Int32), typeof(System.Collections.Generic.List<System.Int32>)};
            method = type.GetMethod("CopyJuanXianData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CopyJuanXianData_1);
            // CopyFuLiData takes three ints and then a List<int>. CopyFuLiData_2 reads them from
            // the stack in the reverse of this order.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Collections.Generic.List<System.Int32>)};
            method = type.GetMethod("CopyFuLiData", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, CopyFuLiData_2);

            // Each field gets four delegates. The getter and setter work on boxed objects, while
            // the CopyToStack and AssignFromStack pair move the value directly between the field
            // and an interpreter stack slot. The same pattern repeats for every field below.
            field = type.GetField("BHLevel", flag);
            app.RegisterCLRFieldGetter(field, get_BHLevel_0);
            app.RegisterCLRFieldSetter(field, set_BHLevel_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHLevel_0, AssignFromStack_BHLevel_0);
            // BHID is a long. Its CopyToStack and AssignFromStack handlers, defined near the end
            // of the class, push and read the value as an object rather than through a raw Integer
            // slot.
            field = type.GetField("BHID", flag);
            app.RegisterCLRFieldGetter(field, get_BHID_1);
            app.RegisterCLRFieldSetter(field, set_BHID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHID_1, AssignFromStack_BHID_1);
            // BHName is a string, so its stack handlers go through the managed object list
            // __mStack instead of writing the slot's Value directly.
            field = type.GetField("BHName", flag);
            app.RegisterCLRFieldGetter(field, get_BHName_2);
            app.RegisterCLRFieldSetter(field, set_BHName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHName_2, AssignFromStack_BHName_2);
            // ZhiWuQuanXianStates holds a Dictionary<int,int>. Like BHName, GetJuanXianAwardList,
            // BHZhiWuName and HuoYueNames, it is pushed and read as an object reference.
            field = type.GetField("ZhiWuQuanXianStates", flag);
            app.RegisterCLRFieldGetter(field, get_ZhiWuQuanXianStates_3);
            app.RegisterCLRFieldSetter(field, set_ZhiWuQuanXianStates_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZhiWuQuanXianStates_3, AssignFromStack_ZhiWuQuanXianStates_3);
            field = type.GetField("BHZhiWu", flag);
            app.RegisterCLRFieldGetter(field, get_BHZhiWu_4);
            app.RegisterCLRFieldSetter(field, set_BHZhiWu_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHZhiWu_4, AssignFromStack_BHZhiWu_4);
            field = type.GetField("BangHuiTodayTotalJuanXian", flag);
            app.RegisterCLRFieldGetter(field, get_BangHuiTodayTotalJuanXian_5);
            app.RegisterCLRFieldSetter(field, set_BangHuiTodayTotalJuanXian_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_BangHuiTodayTotalJuanXian_5, AssignFromStack_BangHuiTodayTotalJuanXian_5);
            field = type.GetField("GetJuanXianAwardList", flag);
            app.RegisterCLRFieldGetter(field, get_GetJuanXianAwardList_6);
            app.RegisterCLRFieldSetter(field, set_GetJuanXianAwardList_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_GetJuanXianAwardList_6, AssignFromStack_GetJuanXianAwardList_6);
            field = type.GetField("YongJin", flag);
            app.RegisterCLRFieldGetter(field, get_YongJin_7);
            app.RegisterCLRFieldSetter(field, set_YongJin_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_YongJin_7, AssignFromStack_YongJin_7);
            field = type.GetField("HYIndex", flag);
            app.RegisterCLRFieldGetter(field, get_HYIndex_8);
            app.RegisterCLRFieldSetter(field, set_HYIndex_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_HYIndex_8, AssignFromStack_HYIndex_8);
            field = type.GetField("HYLevel", flag);
            app.RegisterCLRFieldGetter(field, get_HYLevel_9);
            app.RegisterCLRFieldSetter(field, set_HYLevel_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_HYLevel_9, AssignFromStack_HYLevel_9);
            field = type.GetField("IconIndx", flag);
            app.RegisterCLRFieldGetter(field, get_IconIndx_10);
            app.RegisterCLRFieldSetter(field, set_IconIndx_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_IconIndx_10, AssignFromStack_IconIndx_10);
            field = type.GetField("KuangIndx", flag);
            app.RegisterCLRFieldGetter(field, get_KuangIndx_11);
            app.RegisterCLRFieldSetter(field, set_KuangIndx_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_KuangIndx_11, AssignFromStack_KuangIndx_11);
            field = type.GetField("QiZiIndx", flag);
            app.RegisterCLRFieldGetter(field, get_QiZiIndx_12);
            app.RegisterCLRFieldSetter(field, set_QiZiIndx_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_QiZiIndx_12, AssignFromStack_QiZiIndx_12);
            field = type.GetField("BHZhiWuName", flag);
            app.RegisterCLRFieldGetter(field, get_BHZhiWuName_13);
            app.RegisterCLRFieldSetter(field, set_BHZhiWuName_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_BHZhiWuName_13, AssignFromStack_BHZhiWuName_13);
            // HuoYueNames has the same Dictionary<int,string> type that CopyZhanMengDetailData
            // takes as its fifth parameter.
            field = type.GetField("HuoYueNames", flag);
            app.RegisterCLRFieldGetter(field, get_HuoYueNames_14);
            app.RegisterCLRFieldSetter(field, set_HuoYueNames_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_HuoYueNames_14, AssignFromStack_HuoYueNames_14);
            field = type.GetField("BangGong", flag);
            app.RegisterCLRFieldGetter(field, get_BangGong_15);
            app.RegisterCLRFieldSetter(field, set_BangGong_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_BangGong_15, AssignFromStack_BangGong_15);
            // IsGetZhanMengAWard is an Int32 rather than a bool, so its handlers use the same
            // Integer slot path as the other int fields.
            field = type.GetField("IsGetZhanMengAWard", flag);
            app.RegisterCLRFieldGetter(field, get_IsGetZhanMengAWard_16);
            app.RegisterCLRFieldSetter(field, set_IsGetZhanMengAWard_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsGetZhanMengAWard_16, AssignFromStack_IsGetZhanMengAWard_16);


            // An empty Type array selects the parameterless constructor. With the Public and
            // Instance flags, only a public one matches.
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            // After this, creating a ZhanMengData from interpreted code runs Ctor_0 instead of the
            // reflective constructor.
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }


        /// <summary>
        /// The interpreter pushed the instance first and then the two arguments, and __esp points
        /// one past the last argument, so the slots are read backwards: esp-1 is grids, esp-2 is
        /// JuanXian and esp-3 is the instance.
        /// </summary>
        static StackObject* CopyJuanXianData_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // __ret points at the instance slot, three below __esp. Returning it as the new top
            // removes the instance and both arguments, and nothing is written there because the
            // method returns void.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // ToObject turns the slot into a CLR object, fetching reference values from __mStack.
            // The result is then cast to List<int>, and an object of any other type makes that
            // cast throw InvalidCastException.
            System.Collections.Generic.List<System.Int32> @grids = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Free releases the slot's hold on the object once its value has been taken. The int
            // slot below is read straight from Value and is not freed.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // JuanXian is stored inline in the slot's Value, so it needs no __mStack lookup or
            // cast.
            System.Int32 @JuanXian = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // The receiver occupies the lowest slot of the call. A slot that does not hold a
            // ZhanMengData makes this cast throw before the real method runs.
            global::Server.Data.ZhanMengData instance_of_this_method = (global::Server.Data.ZhanMengData)typeof(global::Server.Data.ZhanMengData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments go back into declaration order, the reverse of the order in which they
            // were read.
            instance_of_this_method.CopyJuanXianData(@JuanXian, @grids);

            // Returning __ret, not __esp, is what removes the three consumed slots from the
            // interpreter stack.
            return __ret;
        }

        /// <summary>
        /// Redirection for CopyFuLiData, built like CopyJuanXianData_1 but with four arguments.
        /// </summary>
        static StackObject* CopyFuLiData_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Five slots are used. Traced: esp-1 is BangHuiLogInfo, esp-2 is huoYueIndex, esp-3 is
            // isBangHuiLog, esp-4 is state and esp-5 is the instance. Returning esp-5 removes all
            // five.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Collections.Generic.List<System.Int32> @BangHuiLogInfo = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Only the list slot and the instance slot are freed, because the three int arguments
            // live inline in Value.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @huoYueIndex = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @isBangHuiLog = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 @state = ptr_of_this_method->Value;

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            global::Server.Data.ZhanMengData instance_of_this_method = (global::Server.Data.ZhanMengData)typeof(global::Server.Data.ZhanMengData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The call restores declaration order: state, isBangHuiLog, huoYueIndex,
            // BangHuiLogInfo.
            instance_of_this_method.CopyFuLiData(@state, @isBangHuiLog, @huoYueIndex, @BangHuiLogInfo);

            return __ret;
        }


        /// <summary>
        /// Returns the int field boxed as object. If o is not a ZhanMengData, the cast throws
        /// InvalidCastException.
        /// </summary>
        static object get_BHLevel_0(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BHLevel;
        }

        /// <summary>
        /// Used when interpreted code reads BHLevel directly. It fills the slot at __ret and
        /// reports how much stack it used through the returned pointer.
        /// </summary>
        static StackObject* CopyToStack_BHLevel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BHLevel;
            // Marking the slot Integer tells the interpreter that Value holds the number itself
            // and not an index into __mStack.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            // __ret + 1 is the next free slot, meaning exactly one slot was filled.
            return __ret + 1;
        }

        /// <summary>
        /// v is unboxed straight to Int32. A boxed value of another numeric type, such as a long,
        /// throws InvalidCastException, and a null throws NullReferenceException; neither is
        /// converted.
        /// </summary>
        static void set_BHLevel_0(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BHLevel = (System.Int32)v;
        }

        /// <summary>
        /// Copies the int held in the slot's Value into the field and returns the same slot pointer
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_BHLevel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BHLevel = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).BHLevel = @BHLevel;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Boxes the long BHID for callers that work with plain objects.
        /// </summary>
        static object get_BHID_1(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BHID;
        }

        /// <summary>
        /// (System.Int64)v succeeds only for a boxed long; a boxed int here throws
        /// InvalidCastException rather than widening.
        /// </summary>
        static void set_BHID_1(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BHID = (System.Int64)v;
        }


        static object get_BHName_2(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BHName;
        }

        /// <summary>
        /// PushObject records the string in __mStack, puts a reference to it in the slot at __ret,
        /// and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_BHName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BHName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Casting null to string succeeds, so a null v stores null in BHName.
        /// </summary>
        static void set_BHName_2(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BHName = (System.String)v;
        }

        static StackObject* AssignFromStack_BHName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The string is recovered from __mStack through ToObject before the cast.
            System.String @BHName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZhanMengData)o).BHName = @BHName;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Returns the dictionary reference the field holds, so changes made through the returned
        /// object are seen through the field.
        /// </summary>
        static object get_ZhiWuQuanXianStates_3(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).ZhiWuQuanXianStates;
        }

        static StackObject* CopyToStack_ZhiWuQuanXianStates_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).ZhiWuQuanXianStates;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the whole dictionary reference. Null is stored as null, while a dictionary with
        /// other key or value types fails the cast.
        /// </summary>
        static void set_ZhiWuQuanXianStates_3(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).ZhiWuQuanXianStates = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)v;
        }

        static StackObject* AssignFromStack_ZhiWuQuanXianStates_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The dictionary is fetched from __mStack via ToObject and cast to Dictionary<int,int>
            // before it is assigned.
            System.Collections.Generic.Dictionary<System.Int32, System.Int32> @ZhiWuQuanXianStates = (System.Collections.Generic.Dictionary<System.Int32, System.Int32>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZhanMengData)o).ZhiWuQuanXianStates = @ZhiWuQuanXianStates;
            return ptr_of_this_method;
        }


        /// <summary>
        /// BHZhiWu is an int and follows the same boxed and Integer-slot paths as BHLevel.
        /// </summary>
        static object get_BHZhiWu_4(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BHZhiWu;
        }

        static StackObject* CopyToStack_BHZhiWu_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BHZhiWu;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BHZhiWu_4(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BHZhiWu = (System.Int32)v;
        }

        static StackObject* AssignFromStack_BHZhiWu_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BHZhiWu = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).BHZhiWu = @BHZhiWu;
            return ptr_of_this_method;
        }


        /// <summary>
        /// BangHuiTodayTotalJuanXian is an int handled exactly like BHLevel.
        /// </summary>
        static object get_BangHuiTodayTotalJuanXian_5(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BangHuiTodayTotalJuanXian;
        }

        static StackObject* CopyToStack_BangHuiTodayTotalJuanXian_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BangHuiTodayTotalJuanXian;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BangHuiTodayTotalJuanXian_5(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BangHuiTodayTotalJuanXian = (System.Int32)v;
        }

        static StackObject* AssignFromStack_BangHuiTodayTotalJuanXian_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BangHuiTodayTotalJuanXian = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).BangHuiTodayTotalJuanXian = @BangHuiTodayTotalJuanXian;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Returns the List&lt;int&gt; reference held by GetJuanXianAwardList.
        /// </summary>
        static object get_GetJuanXianAwardList_6(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).GetJuanXianAwardList;
        }

        static StackObject* CopyToStack_GetJuanXianAwardList_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).GetJuanXianAwardList;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Replaces the list reference. A list with a different element type fails the cast, and
        /// null is stored as null.
        /// </summary>
        static void set_GetJuanXianAwardList_6(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).GetJuanXianAwardList = (System.Collections.Generic.List<System.Int32>)v;
        }

        static StackObject* AssignFromStack_GetJuanXianAwardList_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The list comes back from __mStack through ToObject and is cast before assignment.
            System.Collections.Generic.List<System.Int32> @GetJuanXianAwardList = (System.Collections.Generic.List<System.Int32>)typeof(System.Collections.Generic.List<System.Int32>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZhanMengData)o).GetJuanXianAwardList = @GetJuanXianAwardList;
            return ptr_of_this_method;
        }


        /// <summary>
        /// YongJin is an int using the inline Integer slot path.
        /// </summary>
        static object get_YongJin_7(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).YongJin;
        }

        static StackObject* CopyToStack_YongJin_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).YongJin;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_YongJin_7(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).YongJin = (System.Int32)v;
        }

        static StackObject* AssignFromStack_YongJin_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @YongJin = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).YongJin = @YongJin;
            return ptr_of_this_method;
        }


        /// <summary>
        /// HYIndex is an int and is bound the same way as the other int fields.
        /// </summary>
        static object get_HYIndex_8(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).HYIndex;
        }

        static StackObject* CopyToStack_HYIndex_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).HYIndex;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_HYIndex_8(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).HYIndex = (System.Int32)v;
        }

        static StackObject* AssignFromStack_HYIndex_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HYIndex = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).HYIndex = @HYIndex;
            return ptr_of_this_method;
        }


        /// <summary>
        /// HYLevel is an int bound like HYIndex.
        /// </summary>
        static object get_HYLevel_9(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).HYLevel;
        }

        static StackObject* CopyToStack_HYLevel_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).HYLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_HYLevel_9(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).HYLevel = (System.Int32)v;
        }

        static StackObject* AssignFromStack_HYLevel_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @HYLevel = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).HYLevel = @HYLevel;
            return ptr_of_this_method;
        }


        /// <summary>
        /// IconIndx is an int. CopyZhanMengDetailData receives a value of the same kind as its
        /// IconIndex argument.
        /// </summary>
        static object get_IconIndx_10(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).IconIndx;
        }

        static StackObject* CopyToStack_IconIndx_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).IconIndx;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_IconIndx_10(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).IconIndx = (System.Int32)v;
        }

        static StackObject* AssignFromStack_IconIndx_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @IconIndx = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).IconIndx = @IconIndx;
            return ptr_of_this_method;
        }


        /// <summary>
        /// KuangIndx is an int bound through the inline Integer slot.
        /// </summary>
        static object get_KuangIndx_11(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).KuangIndx;
        }

        static StackObject* CopyToStack_KuangIndx_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).KuangIndx;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_KuangIndx_11(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).KuangIndx = (System.Int32)v;
        }

        static StackObject* AssignFromStack_KuangIndx_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @KuangIndx = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).KuangIndx = @KuangIndx;
            return ptr_of_this_method;
        }


        /// <summary>
        /// QiZiIndx is an int bound the same way.
        /// </summary>
        static object get_QiZiIndx_12(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).QiZiIndx;
        }

        static StackObject* CopyToStack_QiZiIndx_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).QiZiIndx;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_QiZiIndx_12(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).QiZiIndx = (System.Int32)v;
        }

        static StackObject* AssignFromStack_QiZiIndx_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @QiZiIndx = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).QiZiIndx = @QiZiIndx;
            return ptr_of_this_method;
        }


        /// <summary>
        /// BHZhiWuName is a string, so its stack handlers use PushObject and ToObject like BHName.
        /// </summary>
        static object get_BHZhiWuName_13(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BHZhiWuName;
        }

        static StackObject* CopyToStack_BHZhiWuName_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BHZhiWuName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_BHZhiWuName_13(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BHZhiWuName = (System.String)v;
        }

        static StackObject* AssignFromStack_BHZhiWuName_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @BHZhiWuName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZhanMengData)o).BHZhiWuName = @BHZhiWuName;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Returns the Dictionary&lt;int,string&gt; reference held by HuoYueNames.
        /// </summary>
        static object get_HuoYueNames_14(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).HuoYueNames;
        }

        static StackObject* CopyToStack_HuoYueNames_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).HuoYueNames;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_HuoYueNames_14(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).HuoYueNames = (System.Collections.Generic.Dictionary<System.Int32, System.String>)v;
        }

        static StackObject* AssignFromStack_HuoYueNames_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Collections.Generic.Dictionary<System.Int32, System.String> @HuoYueNames = (System.Collections.Generic.Dictionary<System.Int32, System.String>)typeof(System.Collections.Generic.Dictionary<System.Int32, System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZhanMengData)o).HuoYueNames = @HuoYueNames;
            return ptr_of_this_method;
        }


        /// <summary>
        /// BangGong is an int bound through the Integer slot path.
        /// </summary>
        static object get_BangGong_15(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).BangGong;
        }

        static StackObject* CopyToStack_BangGong_15(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BangGong;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static void set_BangGong_15(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).BangGong = (System.Int32)v;
        }

        static StackObject* AssignFromStack_BangGong_15(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @BangGong = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).BangGong = @BangGong;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Boxes the Int32 flag. Any value, not only 0 or 1, passes through unchanged.
        /// </summary>
        static object get_IsGetZhanMengAWard_16(ref object o)
        {
            return ((global::Server.Data.ZhanMengData)o).IsGetZhanMengAWard;
        }

        /// <summary>
        /// Written like every other int field: the value goes into Value with the Integer type and
        /// one slot is used.
        /// </summary>
        static StackObject* CopyToStack_IsGetZhanMengAWard_16(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).IsGetZhanMengAWard;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxes to Int32, so a boxed bool passed as v throws InvalidCastException.
        /// </summary>
        static void set_IsGetZhanMengAWard_16(ref object o, object v)
        {
            ((global::Server.Data.ZhanMengData)o).IsGetZhanMengAWard = (System.Int32)v;
        }

        static StackObject* AssignFromStack_IsGetZhanMengAWard_16(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @IsGetZhanMengAWard = ptr_of_this_method->Value;
            ((global::Server.Data.ZhanMengData)o).IsGetZhanMengAWard = @IsGetZhanMengAWard;
            return ptr_of_this_method;
        }



        /// <summary>
        /// Constructor redirection. With no arguments on the stack, the new object is pushed where
        /// __esp points, and PushObject returns the slot after it as the new top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus(__esp, 0) is __esp itself, because there are no argument slots to remove.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            // The CLR constructor runs directly, and whatever field initializers ZhanMengData
            // declares apply as usual.
            var result_of_this_method = new global::Server.Data.ZhanMengData();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Redirection for CopyZhanMengDetailData. Unlike the two earlier redirections, it reads
        /// every argument, ints included, through ToObject and CheckCLRTypes, and frees every slot
        /// after reading it.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyZhanMengDetailData_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Ten slots are used. Traced: esp-1 QiIndex, esp-2 KuangIndex, esp-3 IconIndex, esp-4
            // BHLevel, esp-5 HuoYueNames, esp-6 HYIndex, esp-7 ShareMoneyNum, esp-8 BHName, esp-9
            // BHID, esp-10 instance.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 10);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject boxes the slot's int, and the (int) cast unboxes it again.
            int @QiIndex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            int @KuangIndex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            int @IconIndex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 4);
            int @BHLevel = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 5);
            // The dictionary reference is fetched from __mStack, and a mismatched dictionary type
            // fails the cast.
            global::System.Collections.Generic.Dictionary<int, string> @HuoYueNames = (global::System.Collections.Generic.Dictionary<int, string>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::System.Collections.Generic.Dictionary<int, string>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 6);
            int @HYIndex = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 7);
            // ShareMoneyNum lands in the third parameter position of the call below.
            int @ShareMoneyNum = (int)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(int), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 8);
            string @BHName = (string)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(string), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 9);
            // BHID is read as an object and unboxed to long, matching the typeof(Int64) entry in
            // the Register lookup.
            long @BHID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 10);
            // Read last, from the lowest slot, because the receiver was pushed before all nine
            // arguments.
            global::Server.Data.ZhanMengData instance_of_this_method = (global::Server.Data.ZhanMengData)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(global::Server.Data.ZhanMengData), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declaration order, and the method's void result leaves __ret
            // free, so returning it removes all ten slots.
            instance_of_this_method.CopyZhanMengDetailData(@BHID, @BHName, @ShareMoneyNum, @HYIndex, @HuoYueNames, @BHLevel, @IconIndex, @KuangIndex, @QiIndex);
            return __ret;
        }

        /// <summary>
        /// Pushes the long BHID through PushObject as an object rather than writing an Integer slot
        /// like the int fields. The return value is the next free slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CopyToStack_BHID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __ret, System.Collections.Generic.IList<object> __mStack)
        {
            var result_of_this_method = ((global::Server.Data.ZhanMengData)o).BHID;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe ILRuntime.Runtime.Stack.StackObject* AssignFromStack_BHID_1(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Reads the slot back through ToObject and unboxes it to long before it is stored in
            // BHID.
            long @BHID = (long)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(long), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::Server.Data.ZhanMengData)o).BHID = @BHID;
            // The slot pointer is returned unchanged, as in the other AssignFromStack handlers.
            return ptr_of_this_method;
        }
    }
}
