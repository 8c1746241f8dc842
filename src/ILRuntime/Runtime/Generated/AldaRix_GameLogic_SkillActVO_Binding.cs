/*
 * Lets scripts run by the ILRuntime interpreter read and write eleven Int32 fields of SkillActVO
 * through direct field access. Register looks each field up by name once. It then gives the
 * AppDomain four static methods per field: a boxed getter and setter that pass the value as an
 * object, and a CopyToStack/AssignFromStack pair that moves the raw int between the field and an
 * interpreter stack slot. These private methods are referenced only from Register, so Register
 * must run on the AppDomain before they can be used. No state is kept between calls, and every
 * method works only on the instance passed in as o.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// unsafe is needed because the stack-binding methods take and return raw StackObject pointers
    /// into the interpreter's stack.
    /// </summary>
    unsafe class AldaRix_GameLogic_SkillActVO_Binding
    {
        /// <summary>
        /// Every field gets the same three registration calls. Adding a field means one GetField
        /// lookup plus getter, setter and binding registrations, backed by a new set of methods
        /// whose numeric suffix keeps their names distinct.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on SkillActVO itself, so a
            // same-named field inherited from a base class is not matched. Because only Public is
            // given, non-public fields are not matched either.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.SkillActVO);

            // GetField matches the name exactly and case-sensitively, so renaming a field on
            // SkillActVO means renaming this string as well.
            field = type.GetField("MaxUpLevel", flag);
            // The getter and setter exchange the value as object, so it is boxed on read and must
            // arrive as a boxed Int32 on write.
            app.RegisterCLRFieldGetter(field, get_MaxUpLevel_0);
            app.RegisterCLRFieldSetter(field, set_MaxUpLevel_0);
            // The binding pair works on interpreter stack slots rather than objects. CopyToStack
            // writes the field's int into a slot, and AssignFromStack reads a slot's int into the
            // field.
            app.RegisterCLRFieldBinding(field, CopyToStack_MaxUpLevel_0, AssignFromStack_MaxUpLevel_0);
            field = type.GetField("NeedLevel", flag);
            app.RegisterCLRFieldGetter(field, get_NeedLevel_1);
            app.RegisterCLRFieldSetter(field, set_NeedLevel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedLevel_1, AssignFromStack_NeedLevel_1);
            field = type.GetField("NeedActSkillLevel", flag);
            app.RegisterCLRFieldGetter(field, get_NeedActSkillLevel_2);
            app.RegisterCLRFieldSetter(field, set_NeedActSkillLevel_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedActSkillLevel_2, AssignFromStack_NeedActSkillLevel_2);
            field = type.GetField("NeedActMainSkillID", flag);
            app.RegisterCLRFieldGetter(field, get_NeedActMainSkillID_3);
            app.RegisterCLRFieldSetter(field, set_NeedActMainSkillID_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedActMainSkillID_3, AssignFromStack_NeedActMainSkillID_3);
            field = type.GetField("NeedSchool", flag);
            app.RegisterCLRFieldGetter(field, get_NeedSchool_4);
            app.RegisterCLRFieldSetter(field, set_NeedSchool_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedSchool_4, AssignFromStack_NeedSchool_4);
            field = type.GetField("NeedTask", flag);
            app.RegisterCLRFieldGetter(field, get_NeedTask_5);
            app.RegisterCLRFieldSetter(field, set_NeedTask_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedTask_5, AssignFromStack_NeedTask_5);
            field = type.GetField("NeedBDGoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_NeedBDGoodsNum_6);
            app.RegisterCLRFieldSetter(field, set_NeedBDGoodsNum_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedBDGoodsNum_6, AssignFromStack_NeedBDGoodsNum_6);
            field = type.GetField("NeedGoods", flag);
            app.RegisterCLRFieldGetter(field, get_NeedGoods_7);
            app.RegisterCLRFieldSetter(field, set_NeedGoods_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoods_7, AssignFromStack_NeedGoods_7);
            field = type.GetField("NeedMoney", flag);
            app.RegisterCLRFieldGetter(field, get_NeedMoney_8);
            app.RegisterCLRFieldSetter(field, set_NeedMoney_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedMoney_8, AssignFromStack_NeedMoney_8);
            field = type.GetField("NeedGoodsNum", flag);
            app.RegisterCLRFieldGetter(field, get_NeedGoodsNum_9);
            app.RegisterCLRFieldSetter(field, set_NeedGoodsNum_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedGoodsNum_9, AssignFromStack_NeedGoodsNum_9);
            field = type.GetField("NeedQN", flag);
            app.RegisterCLRFieldGetter(field, get_NeedQN_10);
            app.RegisterCLRFieldSetter(field, set_NeedQN_10);
            // NeedQN is the eleventh field registered, so its methods carry suffix 10, matching
            // the zero-based order used throughout.
            app.RegisterCLRFieldBinding(field, CopyToStack_NeedQN_10, AssignFromStack_NeedQN_10);


        }



        /// <summary>
        /// The cast throws InvalidCastException if o is not a SkillActVO, and a null o throws
        /// NullReferenceException when the field is read.
        /// </summary>
        static object get_MaxUpLevel_0(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).MaxUpLevel;
        }
        /// <summary>
        /// For example, with MaxUpLevel equal to 5, the slot at __ret gets type Integer and value
        /// 5, and the caller receives __ret + 1, one slot past the written value.
        /// </summary>
        static StackObject* CopyToStack_MaxUpLevel_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).MaxUpLevel;
            // The Integer tag tells the interpreter how to read Value. Without it, the slot would
            // keep whatever type tag it held before.
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The cast to Int32 is an unboxing, so v must be a boxed int exactly. A boxed long or
        /// short throws InvalidCastException instead of converting, and a null v throws
        /// NullReferenceException.
        /// </summary>
        static void set_MaxUpLevel_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).MaxUpLevel = (System.Int32)v;
        }
        /// <summary>
        /// Takes the int in the slot at ptr_of_this_method and stores it in MaxUpLevel. The slot's
        /// type tag is not read, so the Value word is taken as an Int32 whatever the tag says.
        /// </summary>
        static StackObject* AssignFromStack_MaxUpLevel_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).MaxUpLevel = v1;
            // Returns the same pointer it received, so this method itself does not move the stack
            // position.
            return ptr_of_this_method;
        }
        /// <summary>
        /// NeedLevel uses the same four-method pattern as MaxUpLevel; only the field read or
        /// written differs.
        /// </summary>
        static object get_NeedLevel_1(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedLevel;
        }
        static StackObject* CopyToStack_NeedLevel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedLevel_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedLevel = (System.Int32)v;
        }
        /// <summary>
        /// C# allows assigning to a field through a cast from object only when the type is a class.
        /// So SkillActVO is a reference type, and the new NeedLevel is seen through every reference
        /// to this instance.
        /// </summary>
        static StackObject* AssignFromStack_NeedLevel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedLevel = v1;
            return ptr_of_this_method;
        }
        static object get_NeedActSkillLevel_2(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedActSkillLevel;
        }
        /// <summary>
        /// The int goes into Value as is. Negative values and Int32.MaxValue therefore pass through
        /// the slot unchanged.
        /// </summary>
        static StackObject* CopyToStack_NeedActSkillLevel_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedActSkillLevel;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedActSkillLevel_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedActSkillLevel = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NeedActSkillLevel_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedActSkillLevel = v1;
            return ptr_of_this_method;
        }
        static object get_NeedActMainSkillID_3(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedActMainSkillID;
        }
        /// <summary>
        /// The slot at __ret is overwritten in full, not added to. Its previous tag and value are
        /// replaced by Integer and the current NeedActMainSkillID.
        /// </summary>
        static StackObject* CopyToStack_NeedActMainSkillID_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedActMainSkillID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedActMainSkillID_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedActMainSkillID = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NeedActMainSkillID_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedActMainSkillID = v1;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Each call boxes afresh, so two reads of NeedSchool give equal values in distinct
        /// objects. Comparing the results by reference would report them as different.
        /// </summary>
        static object get_NeedSchool_4(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedSchool;
        }
        static StackObject* CopyToStack_NeedSchool_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedSchool;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The ref parameter o is never reassigned. Only the NeedSchool field of the object it
        /// points to changes.
        /// </summary>
        static void set_NeedSchool_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedSchool = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NeedSchool_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedSchool = v1;
            return ptr_of_this_method;
        }
        static object get_NeedTask_5(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedTask;
        }
        /// <summary>
        /// Exactly one slot is written per call, which is why every CopyToStack method in this
        /// class returns one past __ret.
        /// </summary>
        static StackObject* CopyToStack_NeedTask_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedTask;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedTask_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedTask = (System.Int32)v;
        }
        /// <summary>
        /// __mStack, the managed-object list beside the stack, is not touched, because an int fits
        /// entirely inside the slot.
        /// </summary>
        static StackObject* AssignFromStack_NeedTask_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedTask = v1;
            return ptr_of_this_method;
        }
        static object get_NeedBDGoodsNum_6(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedBDGoodsNum;
        }
        /// <summary>
        /// o is cast on each call rather than held anywhere, so this one static method serves any
        /// SkillActVO instance handed to it.
        /// </summary>
        static StackObject* CopyToStack_NeedBDGoodsNum_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedBDGoodsNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedBDGoodsNum_6(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedBDGoodsNum = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NeedBDGoodsNum_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedBDGoodsNum = v1;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns NeedGoods boxed. A caller that needs the int back must unbox it as Int32, not as
        /// any other numeric type.
        /// </summary>
        static object get_NeedGoods_7(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedGoods;
        }
        static StackObject* CopyToStack_NeedGoods_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedGoods;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedGoods_7(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedGoods = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NeedGoods_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedGoods = v1;
            return ptr_of_this_method;
        }
        /// <summary>
        /// NeedMoney is stored in an Int32 field, so values run from Int32.MinValue to
        /// Int32.MaxValue. Nothing larger can be written into it through these methods.
        /// </summary>
        static object get_NeedMoney_8(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedMoney;
        }
        static StackObject* CopyToStack_NeedMoney_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedMoney;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        /// <summary>
        /// The unboxing happens before the assignment. A wrong-typed v therefore throws before
        /// NeedMoney is changed, leaving the old amount in place.
        /// </summary>
        static void set_NeedMoney_8(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedMoney = (System.Int32)v;
        }
        static StackObject* AssignFromStack_NeedMoney_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedMoney = v1;
            return ptr_of_this_method;
        }
        /// <summary>
        /// The getter reads NeedGoodsNum at the moment of the call, so a later write through any of
        /// these setters is not reflected in an object already returned.
        /// </summary>
        static object get_NeedGoodsNum_9(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedGoodsNum;
        }
        static StackObject* CopyToStack_NeedGoodsNum_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedGoodsNum;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedGoodsNum_9(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedGoodsNum = (System.Int32)v;
        }
        /// <summary>
        /// Reads the slot's Value word into NeedGoodsNum. The slot is left as it was, so its
        /// contents are still present after the call.
        /// </summary>
        static StackObject* AssignFromStack_NeedGoodsNum_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedGoodsNum = v1;
            return ptr_of_this_method;
        }
        static object get_NeedQN_10(ref object o)
        {
            return ((AldaRix.GameLogic.SkillActVO)o).NeedQN;
        }
        /// <summary>
        /// The last CopyToStack method. Like the others, it tags the slot Integer before storing
        /// NeedQN and returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_NeedQN_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.SkillActVO)o).NeedQN;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }
        static void set_NeedQN_10(ref object o, object v)
        {
            ((AldaRix.GameLogic.SkillActVO)o).NeedQN = (System.Int32)v;
        }
        /// <summary>
        /// The last AssignFromStack method. It writes NeedQN from the slot and returns the pointer
        /// unchanged, matching every other field's binding here.
        /// </summary>
        static StackObject* AssignFromStack_NeedQN_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 v1;
            v1 = ptr_of_this_method->Value;
            ((AldaRix.GameLogic.SkillActVO)o).NeedQN = v1;
            return ptr_of_this_method;
        }


    }
}
