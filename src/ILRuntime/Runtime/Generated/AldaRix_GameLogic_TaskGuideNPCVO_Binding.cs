/*
 * Links six fields of AldaRix.GameLogic.TaskGuideNPCVO to the ILRuntime interpreter. Register
 * finds each field by name through reflection and gives the domain two kinds of accessor for it.
 * One kind is a getter and setter pair that pass values as plain object. The other is a pair that
 * reads and writes the interpreter's evaluation stack directly. The four Int32 fields carry their
 * value inside the StackObject slot itself, while the two ZalbeRia.Vector3 fields travel as
 * objects through the managed list passed alongside the stack. Register has to run against a
 * domain before these delegates are attached to it.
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
using ILRuntime.Reflection;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Registers ILRuntime accessors for each public field of AldaRix.GameLogic.TaskGuideNPCVO so
    /// that interpreted scripts reach them without reflection on every access. All six fields use
    /// the same four-delegate pattern.
    /// </summary>
    unsafe class AldaRix_GameLogic_TaskGuideNPCVO_Binding
    {
        /// <summary>
        /// One flag set and one reused FieldInfo local serve every lookup. Each name string has to
        /// match the declared field name exactly, because GetField matches by name and returns null
        /// when nothing matches.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly restricts the lookup to members declared on TaskGuideNPCVO itself, so a
            // field inherited from a base type would not be found with these flags.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;
            FieldInfo field;
            Type[] args;
            Type type = typeof(AldaRix.GameLogic.TaskGuideNPCVO);

            // Every block below keeps the same order for one FieldInfo: look it up, register the
            // getter, register the setter, then register the copy and assign pair.
            field = type.GetField("StartMapCode", flag);
            app.RegisterCLRFieldGetter(field, get_StartMapCode_0);
            app.RegisterCLRFieldSetter(field, set_StartMapCode_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_StartMapCode_0, AssignFromStack_StartMapCode_0);
            field = type.GetField("StartPosition", flag);
            app.RegisterCLRFieldGetter(field, get_StartPosition_1);
            app.RegisterCLRFieldSetter(field, set_StartPosition_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_StartPosition_1, AssignFromStack_StartPosition_1);
            field = type.GetField("EndMapCode", flag);
            app.RegisterCLRFieldGetter(field, get_EndMapCode_2);
            app.RegisterCLRFieldSetter(field, set_EndMapCode_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_EndMapCode_2, AssignFromStack_EndMapCode_2);
            field = type.GetField("EndPosition", flag);
            app.RegisterCLRFieldGetter(field, get_EndPosition_3);
            app.RegisterCLRFieldSetter(field, set_EndPosition_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_EndPosition_3, AssignFromStack_EndPosition_3);
            field = type.GetField("NPCID", flag);
            app.RegisterCLRFieldGetter(field, get_NPCID_4);
            app.RegisterCLRFieldSetter(field, set_NPCID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_NPCID_4, AssignFromStack_NPCID_4);
            field = type.GetField("TaskPlotID", flag);
            app.RegisterCLRFieldGetter(field, get_TaskPlotID_5);
            app.RegisterCLRFieldSetter(field, set_TaskPlotID_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_TaskPlotID_5, AssignFromStack_TaskPlotID_5);


        }



        /// <summary>
        /// The cast throws for an instance of another type, and member access throws for null. The
        /// Int32 result is boxed on return.
        /// </summary>
        static object get_StartMapCode_0(ref object o)
        {
            return ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartMapCode;
        }

        /// <summary>
        /// Writes the int straight into the slot at __ret, tags it Integer and returns the next
        /// slot. For example, a StartMapCode of 1001 leaves that slot as Integer 1001 and hands
        /// back __ret + 1.
        /// </summary>
        static StackObject* CopyToStack_StartMapCode_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartMapCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The value must box an Int32 exactly. A boxed long or short fails the unboxing cast
        /// instead of converting.
        /// </summary>
        static void set_StartMapCode_0(ref object o, object v)
        {
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartMapCode = (System.Int32)v;
        }

        /// <summary>
        /// Reads the slot's raw Value as an Int32 without looking at its ObjectType, so the slot
        /// must already hold an integer. The returned pointer is the same one that came in.
        /// </summary>
        static StackObject* AssignFromStack_StartMapCode_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @StartMapCode = (Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartMapCode = StartMapCode;
            return ptr_of_this_method;
        }

        static object get_StartPosition_1(ref object o)
        {
            return ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartPosition;
        }

        /// <summary>
        /// Unlike the integer fields, the value goes through PushObject, which receives __mStack so
        /// it can be held as an object, and returns the pointer past the slot it used.
        /// </summary>
        static StackObject* CopyToStack_StartPosition_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartPosition;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The argument must box a ZalbeRia.Vector3. Null or any other type throws during unboxing.
        /// </summary>
        static void set_StartPosition_1(ref object o, object v)
        {
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartPosition = (ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// ToObject rebuilds an object from the slot, with the domain and __mStack to resolve what
        /// it refers to. CheckCLRTypes then adapts interpreter-side forms to the CLR type before
        /// the final cast.
        /// </summary>
        static StackObject* AssignFromStack_StartPosition_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.Vector3 @StartPosition = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).StartPosition = StartPosition;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes EndMapCode exactly as the StartMapCode getter does.
        /// </summary>
        static object get_EndMapCode_2(ref object o)
        {
            return ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndMapCode;
        }

        /// <summary>
        /// The Integer tag with a plain int Value holds any Int32, so no range check is needed
        /// before writing.
        /// </summary>
        static StackObject* CopyToStack_EndMapCode_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndMapCode;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The same exact-Int32 unboxing rule as for StartMapCode applies here.
        /// </summary>
        static void set_EndMapCode_2(ref object o, object v)
        {
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndMapCode = (System.Int32)v;
        }

        /// <summary>
        /// This has the same contract as the StartMapCode assign: the slot must hold an integer,
        /// and the pointer is returned unmoved.
        /// </summary>
        static StackObject* AssignFromStack_EndMapCode_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @EndMapCode = (Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndMapCode = EndMapCode;
            return ptr_of_this_method;
        }

        static object get_EndPosition_3(ref object o)
        {
            // For a value type, returning through object boxes the field's current value.
            return ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndPosition;
        }

        /// <summary>
        /// The stack receives the value through __mStack, so it does not go into the slot's int
        /// Value.
        /// </summary>
        static StackObject* CopyToStack_EndPosition_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndPosition;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// This follows the same unboxing rule as the StartPosition setter.
        /// </summary>
        static void set_EndPosition_3(ref object o, object v)
        {
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndPosition = (ZalbeRia.Vector3)v;
        }

        /// <summary>
        /// This converts and casts the same way as the StartPosition assign. A slot holding
        /// anything that cannot become a Vector3 fails at the cast.
        /// </summary>
        static StackObject* AssignFromStack_EndPosition_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ZalbeRia.Vector3 @EndPosition = (ZalbeRia.Vector3)typeof(ZalbeRia.Vector3).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).EndPosition = EndPosition;
            return ptr_of_this_method;
        }

        static object get_NPCID_4(ref object o)
        {
            // Boxes NPCID as an Int32.
            return ((AldaRix.GameLogic.TaskGuideNPCVO)o).NPCID;
        }

        /// <summary>
        /// This follows the integer pattern: one slot is written and the pointer to the next one is
        /// returned.
        /// </summary>
        static StackObject* CopyToStack_NPCID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TaskGuideNPCVO)o).NPCID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// A null value throws during unboxing before the field is touched.
        /// </summary>
        static void set_NPCID_4(ref object o, object v)
        {
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).NPCID = (System.Int32)v;
        }

        /// <summary>
        /// The raw slot value is stored as NPCID without any range or tag check.
        /// </summary>
        static StackObject* AssignFromStack_NPCID_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @NPCID = (Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).NPCID = NPCID;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxes TaskPlotID the same way as the other integer getters.
        /// </summary>
        static object get_TaskPlotID_5(ref object o)
        {
            return ((AldaRix.GameLogic.TaskGuideNPCVO)o).TaskPlotID;
        }

        /// <summary>
        /// For a TaskPlotID of 0, the slot becomes Integer 0 and __ret + 1 is returned.
        /// </summary>
        static StackObject* CopyToStack_TaskPlotID_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((AldaRix.GameLogic.TaskGuideNPCVO)o).TaskPlotID;
            __ret->ObjectType = ObjectTypes.Integer;
            __ret->Value = result_of_this_method;
            return __ret + 1;
        }

        /// <summary>
        /// The value must box an Int32 exactly, as in the other integer setters.
        /// </summary>
        static void set_TaskPlotID_5(ref object o, object v)
        {
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).TaskPlotID = (System.Int32)v;
        }

        /// <summary>
        /// Like every assign delegate here, it leaves ptr_of_this_method where it was after writing
        /// the field.
        /// </summary>
        static StackObject* AssignFromStack_TaskPlotID_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Int32 @TaskPlotID = (Int32)ptr_of_this_method->Value;
            ((AldaRix.GameLogic.TaskGuideNPCVO)o).TaskPlotID = TaskPlotID;
            return ptr_of_this_method;
        }



    }
}
