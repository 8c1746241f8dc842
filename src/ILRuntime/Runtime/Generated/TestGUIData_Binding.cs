/*
 * Lets ILRuntime interpreted code read and write eleven static string fields of TestGUIData.
 * Register finds each field once by reflection and gives the AppDomain four delegates per field.
 * Two of them are a getter and a setter that pass values as plain objects. The other two move the
 * value directly between the field and the interpreter's stack. Every delegate ignores its
 * instance argument because the fields are static, so all four paths for a field share one value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Holds only static members and no state of its own. The suffix on each helper (0 to 10)
    /// matches the order in which Register binds the fields.
    /// </summary>
    unsafe class TestGUIData_Binding
    {
        /// <summary>
        /// Runs the same three registrations for each field in turn. The single field variable is
        /// reassigned before each group, so each group must stay directly after its own GetField
        /// call; otherwise its delegates would be attached to the wrong field.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static is needed to find these fields. DeclaredOnly limits the lookup to members
            // declared on TestGUIData itself, so a field inherited from a base type would not be
            // found.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // typeof fixes the target type at compile time, so only the field names below depend
            // on matching strings.
            Type type = typeof(TestGUIData);
            // GetField returns null when no public field of that exact name is declared on the
            // type, so renaming the field leaves this lookup empty.
            field = type.GetField("TestTask", flag);
            // The getter and setter pass the field's value as object, and the third call registers
            // the stack pair for the same FieldInfo.
            app.RegisterCLRFieldGetter(field, get_TestTask_0);
            app.RegisterCLRFieldSetter(field, set_TestTask_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_TestTask_0, AssignFromStack_TestTask_0);
            field = type.GetField("TestMonster", flag);
            app.RegisterCLRFieldGetter(field, get_TestMonster_1);
            app.RegisterCLRFieldSetter(field, set_TestMonster_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_TestMonster_1, AssignFromStack_TestMonster_1);
            // Adding another field means adding a GetField call, all three registrations and four
            // matching helpers below, numbered with the next suffix.
            field = type.GetField("GoodsID", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsID_2);
            app.RegisterCLRFieldSetter(field, set_GoodsID_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsID_2, AssignFromStack_GoodsID_2);
            field = type.GetField("TestMessage", flag);
            app.RegisterCLRFieldGetter(field, get_TestMessage_3);
            app.RegisterCLRFieldSetter(field, set_TestMessage_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_TestMessage_3, AssignFromStack_TestMessage_3);
            field = type.GetField("RedDotID", flag);
            app.RegisterCLRFieldGetter(field, get_RedDotID_4);
            app.RegisterCLRFieldSetter(field, set_RedDotID_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_RedDotID_4, AssignFromStack_RedDotID_4);
            field = type.GetField("GoodsCount", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsCount_5);
            app.RegisterCLRFieldSetter(field, set_GoodsCount_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsCount_5, AssignFromStack_GoodsCount_5);
            field = type.GetField("GoodsBind", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsBind_6);
            app.RegisterCLRFieldSetter(field, set_GoodsBind_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsBind_6, AssignFromStack_GoodsBind_6);
            field = type.GetField("GoodsLevel", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsLevel_7);
            app.RegisterCLRFieldSetter(field, set_GoodsLevel_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsLevel_7, AssignFromStack_GoodsLevel_7);
            field = type.GetField("GoodsAppLev", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsAppLev_8);
            app.RegisterCLRFieldSetter(field, set_GoodsAppLev_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsAppLev_8, AssignFromStack_GoodsAppLev_8);
            field = type.GetField("GoodsLuck", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsLuck_9);
            app.RegisterCLRFieldSetter(field, set_GoodsLuck_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsLuck_9, AssignFromStack_GoodsLuck_9);
            field = type.GetField("GoodsExcelence", flag);
            app.RegisterCLRFieldGetter(field, get_GoodsExcelence_10);
            app.RegisterCLRFieldSetter(field, set_GoodsExcelence_10);
            // This is the last binding, and the name is matched exactly as spelled, so the string
            // must equal the declared field name character for character.
            app.RegisterCLRFieldBinding(field, CopyToStack_GoodsExcelence_10, AssignFromStack_GoodsExcelence_10);
        }



        /// <summary>
        /// Returns the current static value. o is never read because the field belongs to the type,
        /// not to an instance.
        /// </summary>
        static object get_TestTask_0(ref object o)
        {
            return TestGUIData.TestTask;
        }
        /// <summary>
        /// Pushes the field's value at __ret and returns the pointer that PushObject gives back,
        /// which becomes the stack position the interpreter continues from.
        /// </summary>
        static StackObject* CopyToStack_TestTask_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.TestTask;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        /// <summary>
        /// The cast lets null through, but any value that is not a string throws
        /// InvalidCastException before the field is touched.
        /// </summary>
        static void set_TestTask_0(ref object o, object v)
        {
            TestGUIData.TestTask = (System.String)v;
        }
        /// <summary>
        /// Reads the stack slot at ptr_of_this_method into an object, lets CheckCLRTypes adapt it
        /// for System.String, then casts it and stores it. The pointer it returns is the one it was
        /// given, so this method does not move the stack itself.
        /// </summary>
        static StackObject* AssignFromStack_TestTask_0(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // If CheckCLRTypes does not produce a string, the cast throws and TestTask keeps its
            // old value.
            System.String @taskName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.TestTask = taskName;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Follows the same pattern: the instance argument is ignored and the one static
        /// TestMonster value is returned.
        /// </summary>
        static object get_TestMonster_1(ref object o)
        {
            return TestGUIData.TestMonster;
        }
        static StackObject* CopyToStack_TestMonster_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.TestMonster;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        static void set_TestMonster_1(ref object o, object v)
        {
            TestGUIData.TestMonster = (System.String)v;
        }
        /// <summary>
        /// As with TestTask, the stored reference is whatever CheckCLRTypes yields for the stack
        /// slot, and ptr_of_this_method comes back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_TestMonster_1(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @monsterName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.TestMonster = monsterName;
            return ptr_of_this_method;
        }

        static object get_GoodsID_2(ref object o)
        {
            return TestGUIData.GoodsID;
        }
        static StackObject* CopyToStack_GoodsID_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        /// <summary>
        /// Example: calling this with "A1" stores "A1". After that, get_GoodsID_2 returns "A1" and
        /// CopyToStack_GoodsID_2 pushes "A1", because all three act on the same static field.
        /// </summary>
        static void set_GoodsID_2(ref object o, object v)
        {
            TestGUIData.GoodsID = (System.String)v;
        }
        static StackObject* AssignFromStack_GoodsID_2(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @goodsIdStr = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsID = goodsIdStr;
            return ptr_of_this_method;
        }

        static object get_TestMessage_3(ref object o)
        {
            return TestGUIData.TestMessage;
        }
        static StackObject* CopyToStack_TestMessage_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.TestMessage;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        static void set_TestMessage_3(ref object o, object v)
        {
            TestGUIData.TestMessage = (System.String)v;
        }
        /// <summary>
        /// A write from the stack replaces the shared static value. The next get_TestMessage_3 or
        /// CopyToStack_TestMessage_3 therefore sees this message, whichever path set it.
        /// </summary>
        static StackObject* AssignFromStack_TestMessage_3(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @msgStr = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.TestMessage = msgStr;
            return ptr_of_this_method;
        }

        static object get_RedDotID_4(ref object o)
        {
            return TestGUIData.RedDotID;
        }
        static StackObject* CopyToStack_RedDotID_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.RedDotID;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        /// <summary>
        /// A null v is stored as null, and a later CopyToStack_RedDotID_4 then hands that null to
        /// PushObject.
        /// </summary>
        static void set_RedDotID_4(ref object o, object v)
        {
            TestGUIData.RedDotID = (System.String)v;
        }
        static StackObject* AssignFromStack_RedDotID_4(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @redDot = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.RedDotID = redDot;
            return ptr_of_this_method;
        }

        static object get_GoodsCount_5(ref object o)
        {
            return TestGUIData.GoodsCount;
        }
        static StackObject* CopyToStack_GoodsCount_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsCount;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        /// <summary>
        /// The count is held as a string, so passing a boxed int such as 5 throws
        /// InvalidCastException instead of converting it. Callers of this setter must pass "5".
        /// </summary>
        static void set_GoodsCount_5(ref object o, object v)
        {
            TestGUIData.GoodsCount = (System.String)v;
        }
        static StackObject* AssignFromStack_GoodsCount_5(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @goodsCount = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsCount = goodsCount;
            return ptr_of_this_method;
        }

        static object get_GoodsBind_6(ref object o)
        {
            return TestGUIData.GoodsBind;
        }
        /// <summary>
        /// The field is read once into result_of_this_method before the push, so the push uses a
        /// single snapshot of the static value.
        /// </summary>
        static StackObject* CopyToStack_GoodsBind_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsBind;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        static void set_GoodsBind_6(ref object o, object v)
        {
            TestGUIData.GoodsBind = (System.String)v;
        }
        static StackObject* AssignFromStack_GoodsBind_6(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @bind = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsBind = bind;
            return ptr_of_this_method;
        }

        static object get_GoodsLevel_7(ref object o)
        {
            return TestGUIData.GoodsLevel;
        }
        static StackObject* CopyToStack_GoodsLevel_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsLevel;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        /// <summary>
        /// Like GoodsCount, the level is a string field: "10" is stored, while a boxed 10 fails the
        /// cast.
        /// </summary>
        static void set_GoodsLevel_7(ref object o, object v)
        {
            TestGUIData.GoodsLevel = (System.String)v;
        }
        static StackObject* AssignFromStack_GoodsLevel_7(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @level = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsLevel = level;
            return ptr_of_this_method;
        }

        static object get_GoodsAppLev_8(ref object o)
        {
            return TestGUIData.GoodsAppLev;
        }
        static StackObject* CopyToStack_GoodsAppLev_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsAppLev;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        static void set_GoodsAppLev_8(ref object o, object v)
        {
            TestGUIData.GoodsAppLev = (System.String)v;
        }
        /// <summary>
        /// Conversion and storage happen in one pass with no check on the content, so an empty
        /// string is stored as it is.
        /// </summary>
        static StackObject* AssignFromStack_GoodsAppLev_8(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @appLev = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsAppLev = appLev;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the field as object. A caller that expects a number has to parse the string it
        /// gets back.
        /// </summary>
        static object get_GoodsLuck_9(ref object o)
        {
            return TestGUIData.GoodsLuck;
        }
        static StackObject* CopyToStack_GoodsLuck_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsLuck;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        static void set_GoodsLuck_9(ref object o, object v)
        {
            TestGUIData.GoodsLuck = (System.String)v;
        }
        static StackObject* AssignFromStack_GoodsLuck_9(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @luck = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsLuck = luck;
            return ptr_of_this_method;
        }

        static object get_GoodsExcelence_10(ref object o)
        {
            return TestGUIData.GoodsExcelence;
        }
        static StackObject* CopyToStack_GoodsExcelence_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = TestGUIData.GoodsExcelence;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, false);
        }
        static void set_GoodsExcelence_10(ref object o, object v)
        {
            TestGUIData.GoodsExcelence = (System.String)v;
        }
        /// <summary>
        /// Same read, adapt, cast and store sequence as the other fields. It writes the last of the
        /// eleven bound fields and leaves the stack pointer where it was.
        /// </summary>
        static StackObject* AssignFromStack_GoodsExcelence_10(ref object o, ILIntepreter __intp, StackObject *ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @exce = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            TestGUIData.GoodsExcelence = exce;
            return ptr_of_this_method;
        }
    }
}
