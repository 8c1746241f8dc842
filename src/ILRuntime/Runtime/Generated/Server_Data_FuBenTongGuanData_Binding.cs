/*
 * Connects ILRuntime's interpreter to the host class Server.Data.FuBenTongGuanData, so script code
 * can call GetStarCount and the parameterless constructor and can read or write eight of its
 * public fields without reflection on every access. Register looks up each member once through
 * reflection and hands the AppDomain one stub per operation. From then on, each matching access
 * from script runs one of the static stubs below. Each field gets four stubs: a getter and setter
 * that work on boxed objects, and a CopyToStack/AssignFromStack pair that moves the value straight
 * between the object and an interpreter stack slot. The redirections take effect only after
 * Register has run on the AppDomain.
 */
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    internal unsafe class Server_Data_FuBenTongGuanData_Binding
    {
        /// <summary>
        /// Each MethodBase or FieldInfo found here becomes the key under which the interpreter
        /// later finds its stub. So the member names and the empty argument arrays have to match
        /// the host class exactly.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on FuBenTongGuanData itself, so a
            // member inherited from a base class would not be found. Instance and Static together
            // let one flag value serve both the fields and the methods.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(Server.Data.FuBenTongGuanData);

            // An empty type array selects the GetStarCount overload that takes no parameters.
            args = new System.Type[] { };
            method = type.GetMethod("GetStarCount", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetStarCount_0);

            // Each field registers a boxed getter and setter, plus the stack-level copy pair. The
            // trailing number in each stub name only keeps the names distinct within this class.
            field = type.GetField("ResultMark", flag);
            app.RegisterCLRFieldGetter(field, get_ResultMark_0);
            app.RegisterCLRFieldSetter(field, set_ResultMark_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_ResultMark_0, AssignFromStack_ResultMark_0);

            field = type.GetField("AwardExp", flag);
            app.RegisterCLRFieldGetter(field, get_AwardExp_1);
            app.RegisterCLRFieldSetter(field, set_AwardExp_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwardExp_1, AssignFromStack_AwardExp_1);

            field = type.GetField("TotalScore", flag);
            app.RegisterCLRFieldGetter(field, get_TotalScore_2);
            app.RegisterCLRFieldSetter(field, set_TotalScore_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_TotalScore_2, AssignFromStack_TotalScore_2);

            // GoodsDataList and moneyAward are reference types, so their stack stubs go through
            // the managed object list instead of storing the value in the slot itself.
            field = type.GetField("GoodsDataList", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsDataList_3);
            app.RegisterCLRFieldSetter(field, set_GoodsDataList_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsDataList_3, AssignFromStack_GoodsDataList_3);

            field = type.GetField("FuBenID", flag);
            app.RegisterCLRFieldGetter(field, get_FuBenID_4);
            app.RegisterCLRFieldSetter(field, set_FuBenID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_FuBenID_4, AssignFromStack_FuBenID_4);

            field = type.GetField("moneyAward", flag);
            app.RegisterCLRFieldGetter(field, get_moneyAward_5);
            app.RegisterCLRFieldSetter(field, set_moneyAward_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_moneyAward_5, AssignFromStack_moneyAward_5);

            field = type.GetField("AwardJinBi", flag);
            app.RegisterCLRFieldGetter(field, get_AwardJinBi_6);
            app.RegisterCLRFieldSetter(field, set_AwardJinBi_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_AwardJinBi_6, AssignFromStack_AwardJinBi_6);

            field = type.GetField("QuickPass", flag);
            app.RegisterCLRFieldGetter(field, get_QuickPass_7);
            app.RegisterCLRFieldSetter(field, set_QuickPass_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_QuickPass_7, AssignFromStack_QuickPass_7);

            // The constructor lookup uses the same flags with no arguments, so only the
            // parameterless constructor is redirected to Ctor_0.
            args = new System.Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        /// <summary>
        /// Instance call with no arguments. The this-reference sits in the single slot below __esp,
        /// and the integer result is written back into that same slot.
        /// </summary>
        static StackObject* GetStarCount_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            StackObject* ret = ILIntepreter.Minus(__esp, 1);
            // ret and thisPtr point to the same slot, __esp minus 1, because the call consumes one
            // entry and produces one. The instance must be read out before the slot is overwritten
            // with the result.
            StackObject* thisPtr = ILIntepreter.Minus(__esp, 1);
            Server.Data.FuBenTongGuanData instance = (Server.Data.FuBenTongGuanData)typeof(Server.Data.FuBenTongGuanData).CheckCLRTypes(StackObject.ToObject(thisPtr, domain, __mStack));
            // The slot is freed before it is reused, so any managed-stack reference it held is
            // released. The instance is already held in a local.
            __intp.Free(thisPtr);

            // Traced through GetStarCount: a ResultMark of 3 gives 1 star, 6 gives 2, and any
            // value of 1 or below gives 0.
            int result = instance.GetStarCount();

            ret->ObjectType = ObjectTypes.Integer;
            ret->Value = result;
            // Returning ret + 1 puts the new stack top just above the result, so the stack depth
            // is the same as before the call.
            return ret + 1;
        }

        /// <summary>
        /// Boxed getter for the generic object path; the int is boxed on return. If o is not a
        /// FuBenTongGuanData, the cast throws InvalidCastException.
        /// </summary>
        static object get_ResultMark_0(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).ResultMark;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret, tagged Integer so the interpreter reads
        /// Value as a 32-bit int, and returns the next free slot.
        /// </summary>
        static StackObject* CopyToStack_ResultMark_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int value = ((Server.Data.FuBenTongGuanData)o).ResultMark;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value;
            return __ret + 1;
        }

        /// <summary>
        /// Unboxing with (int)v needs v to be exactly a boxed int. A boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_ResultMark_0(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).ResultMark = (int)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value without checking its ObjectType. The pointer is
        /// returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_ResultMark_0(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            int value = ptr->Value;
            ((Server.Data.FuBenTongGuanData)o).ResultMark = value;
            return ptr;
        }

        static object get_AwardExp_1(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).AwardExp;
        }

        static StackObject* CopyToStack_AwardExp_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int value = ((Server.Data.FuBenTongGuanData)o).AwardExp;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value;
            return __ret + 1;
        }

        static void set_AwardExp_1(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).AwardExp = (int)v;
        }

        /// <summary>
        /// Same pattern as ResultMark: the slot's Value becomes the new AwardExp.
        /// </summary>
        static StackObject* AssignFromStack_AwardExp_1(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            int value = ptr->Value;
            ((Server.Data.FuBenTongGuanData)o).AwardExp = value;
            return ptr;
        }

        static object get_TotalScore_2(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).TotalScore;
        }

        static StackObject* CopyToStack_TotalScore_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int value = ((Server.Data.FuBenTongGuanData)o).TotalScore;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value;
            return __ret + 1;
        }

        static void set_TotalScore_2(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).TotalScore = (int)v;
        }

        static StackObject* AssignFromStack_TotalScore_2(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            int value = ptr->Value;
            ((Server.Data.FuBenTongGuanData)o).TotalScore = value;
            return ptr;
        }

        /// <summary>
        /// Returns the list reference itself, not a copy, so changes made through it show up on the
        /// object.
        /// </summary>
        static object get_GoodsDataList_3(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).GoodsDataList;
        }

        /// <summary>
        /// PushObject stores the list in the managed stack list and points the slot at it, rather
        /// than copying elements.
        /// </summary>
        static StackObject* CopyToStack_GoodsDataList_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            List<Server.Data.GoodsData> value = ((Server.Data.FuBenTongGuanData)o).GoodsDataList;
            return ILIntepreter.PushObject(__ret, __mStack, value, false);
        }

        static void set_GoodsDataList_3(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).GoodsDataList = (List<Server.Data.GoodsData>)v;
        }

        /// <summary>
        /// The slot is turned back into an object through the AppDomain, and CheckCLRTypes adapts
        /// it to the CLR list type before the cast. A value of any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        static StackObject* AssignFromStack_GoodsDataList_3(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            List<Server.Data.GoodsData> value = (List<Server.Data.GoodsData>)typeof(List<Server.Data.GoodsData>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            ((Server.Data.FuBenTongGuanData)o).GoodsDataList = value;
            return ptr;
        }

        static object get_FuBenID_4(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).FuBenID;
        }

        static StackObject* CopyToStack_FuBenID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int value = ((Server.Data.FuBenTongGuanData)o).FuBenID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value;
            return __ret + 1;
        }

        static void set_FuBenID_4(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).FuBenID = (int)v;
        }

        /// <summary>
        /// Same integer pattern: FuBenID is taken directly from the slot's Value.
        /// </summary>
        static StackObject* AssignFromStack_FuBenID_4(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            int value = ptr->Value;
            ((Server.Data.FuBenTongGuanData)o).FuBenID = value;
            return ptr;
        }

        static object get_moneyAward_5(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).moneyAward;
        }

        /// <summary>
        /// The dictionary reference is pushed as it is, so script code and the host share the same
        /// instance.
        /// </summary>
        static StackObject* CopyToStack_moneyAward_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            Dictionary<int, long> value = ((Server.Data.FuBenTongGuanData)o).moneyAward;
            return ILIntepreter.PushObject(__ret, __mStack, value, false);
        }

        static void set_moneyAward_5(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).moneyAward = (Dictionary<int, long>)v;
        }

        static StackObject* AssignFromStack_moneyAward_5(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // Same conversion path as GoodsDataList, cast here to Dictionary<int, long>.
            Dictionary<int, long> value = (Dictionary<int, long>)typeof(Dictionary<int, long>).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            ((Server.Data.FuBenTongGuanData)o).moneyAward = value;
            return ptr;
        }

        static object get_AwardJinBi_6(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).AwardJinBi;
        }

        static StackObject* CopyToStack_AwardJinBi_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int value = ((Server.Data.FuBenTongGuanData)o).AwardJinBi;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value;
            return __ret + 1;
        }

        static void set_AwardJinBi_6(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).AwardJinBi = (int)v;
        }

        static StackObject* AssignFromStack_AwardJinBi_6(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            int value = ptr->Value;
            ((Server.Data.FuBenTongGuanData)o).AwardJinBi = value;
            return ptr;
        }

        static object get_QuickPass_7(ref object o)
        {
            return ((Server.Data.FuBenTongGuanData)o).QuickPass;
        }

        /// <summary>
        /// QuickPass uses the same integer slot layout as the other int fields.
        /// </summary>
        static StackObject* CopyToStack_QuickPass_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            int value = ((Server.Data.FuBenTongGuanData)o).QuickPass;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = value;
            return __ret + 1;
        }

        static void set_QuickPass_7(ref object o, object v)
        {
            ((Server.Data.FuBenTongGuanData)o).QuickPass = (int)v;
        }

        static StackObject* AssignFromStack_QuickPass_7(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            int value = ptr->Value;
            ((Server.Data.FuBenTongGuanData)o).QuickPass = value;
            return ptr;
        }

        /// <summary>
        /// Constructor redirect. With no arguments nothing is popped, so Minus(__esp, 0) is the
        /// current top, and the new object is pushed there.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 0);
            Server.Data.FuBenTongGuanData result = new Server.Data.FuBenTongGuanData();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
