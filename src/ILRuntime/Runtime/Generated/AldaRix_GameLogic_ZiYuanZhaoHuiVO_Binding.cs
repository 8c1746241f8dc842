/*
 * Exposes ZiYuanZhaoHuiVO to interpreted scripts: three static lookup and cost methods, the Name
 * getter and six public instance fields. Register binds each method to a stub that reads its
 * arguments straight from interpreter stack slots. Each field gets four accessors: a boxed getter
 * and setter, plus CopyToStack and AssignFromStack, which move the value between the field and a
 * stack slot without boxing. Integer fields travel in a slot's Value, and IsBatch travels as 1 or
 * 0. Every stub must read its slots in the host signature's parameter order, since arguments are
 * found only by position.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class AldaRix_GameLogic_ZiYuanZhaoHuiVO_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.ZiYuanZhaoHuiVO);
            args = new Type[]{typeof(System.Int32)};
            method = type.GetMethod("GetZiYuanZhaoHuiVO", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetZiYuanZhaoHuiVO_0);
            // GetCostGoodsNum and GetCostNum each take three Int32 values, so the type list cannot
            // catch a swapped parameter order. Only the slot reads in the stubs below decide which
            // value feeds which parameter.
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32)};
            method = type.GetMethod("GetCostGoodsNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCostGoodsNum_1);
            args = new Type[]{typeof(System.Int32), typeof(System.Int32), typeof(System.Int32), typeof(System.Boolean)};
            method = type.GetMethod("GetCostNum", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetCostNum_2);
            args = new Type[]{};
            // get_Name is the compiled name of the Name property getter, so it is found as an
            // ordinary instance method with no parameters.
            method = type.GetMethod("get_Name", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Name_3);

            // Without NonPublic in flag, only public fields declared on this class are found. Each
            // one gets a boxed getter, a boxed setter and a stack binding.
            field = type.GetField("PerfectCost", flag);
            app.RegisterCLRFieldGetter(field, get_PerfectCost_0);
            app.RegisterCLRFieldSetter(field, set_PerfectCost_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_PerfectCost_0, AssignFromStack_PerfectCost_0);
            field = type.GetField("CostOtherID", flag);
            app.RegisterCLRFieldGetter(field, get_CostOtherID_1);
            app.RegisterCLRFieldSetter(field, set_CostOtherID_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostOtherID_1, AssignFromStack_CostOtherID_1);
            field = type.GetField("CostOtherNum", flag);
            app.RegisterCLRFieldGetter(field, get_CostOtherNum_2);
            app.RegisterCLRFieldSetter(field, set_CostOtherNum_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_CostOtherNum_2, AssignFromStack_CostOtherNum_2);
            field = type.GetField("PartCost", flag);
            app.RegisterCLRFieldGetter(field, get_PartCost_3);
            app.RegisterCLRFieldSetter(field, set_PartCost_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PartCost_3, AssignFromStack_PartCost_3);
            field = type.GetField("IsBatch", flag);
            app.RegisterCLRFieldGetter(field, get_IsBatch_4);
            app.RegisterCLRFieldSetter(field, set_IsBatch_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsBatch_4, AssignFromStack_IsBatch_4);
            field = type.GetField("Sort", flag);
            app.RegisterCLRFieldGetter(field, get_Sort_5);
            app.RegisterCLRFieldSetter(field, set_Sort_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Sort_5, AssignFromStack_Sort_5);


        }


        static StackObject* GetZiYuanZhaoHuiVO_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The id slot is reused as the return slot: PushObject stores the returned reference
            // there and yields the pointer past it.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // Int32 arguments sit directly in the slot's Value, so no ToObject conversion is
            // needed.
            System.Int32 @id = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.ZiYuanZhaoHuiVO.GetZiYuanZhaoHuiVO(@id);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* GetCostGoodsNum_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            // Parameters come off the stack in reverse. For a script call GetCostGoodsNum(5, 2,
            // 0), type 5 is at __esp - 3, batch 2 at __esp - 2 and cIndex 0 at __esp - 1.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @cIndex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @batch = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @type = ptr_of_this_method->Value;

            var result_of_this_method = AldaRix.GameLogic.ZiYuanZhaoHuiVO.GetCostGoodsNum(type, batch, @cIndex);

            __ret->ObjectType = ObjectTypes.Integer;
            // The three argument slots collapse to one integer result. __ret is the lowest
            // argument slot, and __ret + 1 becomes the new top.
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* GetCostNum_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // With four arguments, the result lands four slots below the current top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // disPart was pushed last, so it is on top. As with the other booleans here, only a
            // stored 1 counts as true.
            System.Boolean @disPart = ptr_of_this_method->Value == 1;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @batch = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @cIndex = ptr_of_this_method->Value;
            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.Int32 @type = ptr_of_this_method->Value;

            // Unlike GetCostGoodsNum, this host method takes cIndex before batch, so cIndex is
            // read from __esp - 3 and batch from __esp - 2. For example, GetCostNum(5, 0, 2, true)
            // leaves 5, 0, 2 and 1 in slots __esp - 4 through __esp - 1.
            var result_of_this_method = AldaRix.GameLogic.ZiYuanZhaoHuiVO.GetCostNum(type, cIndex, batch, disPart);

            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        static StackObject* get_Name_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // For a property getter, the instance is the only stack slot. It is converted to the
            // host type, and its managed-stack reference is freed before Name is read.
            AldaRix.GameLogic.ZiYuanZhaoHuiVO instance_of_this_method = (AldaRix.GameLogic.ZiYuanZhaoHuiVO)typeof(AldaRix.GameLogic.ZiYuanZhaoHuiVO).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Name;

            // The result replaces the instance slot: one slot in, one slot out.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// This is the boxed path, used when the interpreter wants the field as an object, so the
        /// Int32 comes back boxed.
        /// </summary>
        static object get_PerfectCost_0(ref object o)
        {
            return ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PerfectCost;
        }

        /// <summary>
        /// Writes the field straight into the caller's slot as an integer, so nothing is boxed. It
        /// returns the slot above as the new top.
        /// </summary>
        static StackObject* CopyToStack_PerfectCost_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PerfectCost;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;


        }

        /// <summary>
        /// The unboxing cast needs v to be a boxed Int32 exactly; a boxed long or short throws
        /// InvalidCastException.
        /// </summary>
        static void set_PerfectCost_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PerfectCost = (System.Int32)v;
        }

        /// <summary>
        /// Reads the value the interpreter placed in the slot and returns the same pointer, because
        /// this accessor pushes nothing.
        /// </summary>
        static StackObject* AssignFromStack_PerfectCost_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PerfectCost = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PerfectCost = PerfectCost;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CostOtherID follows the same four-accessor pattern as PerfectCost; only the field read
        /// or written differs.
        /// </summary>
        static object get_CostOtherID_1(ref object o)
        {
            return ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherID;
        }

        /// <summary>
        /// The field value goes into the caller's slot as an Integer, with no boxing, and the slot
        /// above becomes the new top.
        /// </summary>
        static StackObject* CopyToStack_CostOtherID_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherID;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;


        }

        /// <summary>
        /// As with PerfectCost, v must be a boxed Int32, or the cast throws.
        /// </summary>
        static void set_CostOtherID_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherID = (System.Int32)v;
        }

        /// <summary>
        /// Takes the int from the slot's Value and returns the pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_CostOtherID_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CostOtherID = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherID = CostOtherID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// CostOtherNum uses the same integer pattern as the fields above.
        /// </summary>
        static object get_CostOtherNum_2(ref object o)
        {
            return ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherNum;
        }

        static StackObject* CopyToStack_CostOtherNum_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherNum;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;


        }

        /// <summary>
        /// Only a boxed Int32 passes this unboxing cast.
        /// </summary>
        static void set_CostOtherNum_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherNum = (System.Int32)v;
        }

        static StackObject* AssignFromStack_CostOtherNum_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @CostOtherNum = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).CostOtherNum = CostOtherNum;
            return ptr_of_this_method;
        }

        /// <summary>
        /// PartCost follows the same integer pattern: boxed get and set, plus direct slot copy and
        /// assign.
        /// </summary>
        static object get_PartCost_3(ref object o)
        {
            return ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PartCost;
        }

        static StackObject* CopyToStack_PartCost_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PartCost;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;


        }

        static void set_PartCost_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PartCost = (System.Int32)v;
        }

        /// <summary>
        /// Reads the integer in place; the stack pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_PartCost_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @PartCost = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).PartCost = PartCost;
            return ptr_of_this_method;
        }

        /// <summary>
        /// IsBatch is the only boolean field here, so its stack accessors convert between bool and
        /// an integer slot.
        /// </summary>
        static object get_IsBatch_4(ref object o)
        {
            return ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).IsBatch;
        }

        static StackObject* CopyToStack_IsBatch_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).IsBatch;
                __ret->ObjectType = ObjectTypes.Integer;
                // true becomes 1 and false becomes 0, matching how the method stubs above encode
                // booleans.
                __ret->Value = result_of_this_method?1:0;
                return __ret + 1;


        }

        /// <summary>
        /// The cast needs a boxed Boolean; a boxed integer such as 1 fails it.
        /// </summary>
        static void set_IsBatch_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).IsBatch = (System.Boolean)v;
        }

        static StackObject* AssignFromStack_IsBatch_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Only 1 reads as true, so a slot holding 2 sets IsBatch to false.
            System.Boolean @IsBatch = ptr_of_this_method->Value == 1;
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).IsBatch = IsBatch;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Sort, the last bound field, is an Int32 handled like PerfectCost.
        /// </summary>
        static object get_Sort_5(ref object o)
        {
            return ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).Sort;
        }

        /// <summary>
        /// Copies Sort into the slot as an integer and returns the next slot as the new top.
        /// </summary>
        static StackObject* CopyToStack_Sort_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
                var result_of_this_method = ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).Sort;
                __ret->ObjectType = ObjectTypes.Integer;
                __ret->Value = result_of_this_method;
                return __ret + 1;


        }

        static void set_Sort_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).Sort = (System.Int32)v;
        }

        /// <summary>
        /// Assigns Sort from the slot's Value and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_Sort_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @Sort = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.ZiYuanZhaoHuiVO)o).Sort = Sort;
            return ptr_of_this_method;
        }



    }
}
