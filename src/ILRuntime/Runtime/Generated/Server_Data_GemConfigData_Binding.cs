/*
 * Lets ILRuntime script code construct Server.Data.GemConfigData and read or write its baoShiVO
 * and gemGoodsData fields through the interpreter stack instead of through reflection. Register
 * resolves the members once and installs the stubs. The getters and setters work on boxed objects,
 * while each CopyToStack and AssignFromStack pair moves references between the object and
 * managed-stack slots. Reading gemGoodsData unwraps a cross-binding adaptor, so script code gets
 * its own instance back.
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
    internal unsafe class Server_Data_GemConfigData_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Same lookup flags as the other bindings: public members declared on this class only.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            System.Type[] args;
            System.Type type = typeof(Server.Data.GemConfigData);

            field = type.GetField("baoShiVO", flag);
            app.RegisterCLRFieldGetter(field, get_baoShiVO_0);
            app.RegisterCLRFieldSetter(field, set_baoShiVO_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_baoShiVO_0, AssignFromStack_baoShiVO_0);

            field = type.GetField("gemGoodsData", flag);
            app.RegisterCLRFieldGetter(field, get_gemGoodsData_1);
            app.RegisterCLRFieldSetter(field, set_gemGoodsData_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_gemGoodsData_1, AssignFromStack_gemGoodsData_1);

            args = new System.Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);
        }

        static object get_baoShiVO_0(ref object o)
        {
            return ((Server.Data.GemConfigData)o).baoShiVO;
        }

        /// <summary>
        /// The BaoShiVO reference is pushed as stored, with no adaptor unwrapping, unlike
        /// gemGoodsData.
        /// </summary>
        static StackObject* CopyToStack_baoShiVO_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            AldaRix.GameLogic.BaoShiVO value = ((Server.Data.GemConfigData)o).baoShiVO;
            return ILIntepreter.PushObject(__ret, __mStack, value, false);
        }

        static void set_baoShiVO_0(ref object o, object v)
        {
            ((Server.Data.GemConfigData)o).baoShiVO = (AldaRix.GameLogic.BaoShiVO)v;
        }

        static StackObject* AssignFromStack_baoShiVO_0(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            AldaRix.GameLogic.BaoShiVO value = (AldaRix.GameLogic.BaoShiVO)typeof(AldaRix.GameLogic.BaoShiVO).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            ((Server.Data.GemConfigData)o).baoShiVO = value;
            return ptr;
        }

        static object get_gemGoodsData_1(ref object o)
        {
            return ((Server.Data.GemConfigData)o).gemGoodsData;
        }

        static StackObject* CopyToStack_gemGoodsData_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            Server.Data.GoodsData value = ((Server.Data.GemConfigData)o).gemGoodsData;
            object boxed = value;
            // If the stored GoodsData is a CrossBindingAdaptorType, meaning a script-defined
            // subclass wrapped for the host, its ILInstance is pushed. Script code then receives
            // the interpreted object rather than the adaptor.
            if (boxed is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)boxed).ILInstance, false);
            }
            return ILIntepreter.PushObject(__ret, __mStack, value, false);
        }

        static void set_gemGoodsData_1(ref object o, object v)
        {
            ((Server.Data.GemConfigData)o).gemGoodsData = (Server.Data.GoodsData)v;
        }

        static StackObject* AssignFromStack_gemGoodsData_1(ref object o, ILIntepreter __intp, StackObject* ptr, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain domain = __intp.AppDomain;
            // ToObject followed by CheckCLRTypes lets a script-side object be converted to a
            // GoodsData before the cast. An incompatible value throws at the cast.
            Server.Data.GoodsData value = (Server.Data.GoodsData)typeof(Server.Data.GoodsData).CheckCLRTypes(StackObject.ToObject(ptr, domain, __mStack));
            ((Server.Data.GemConfigData)o).gemGoodsData = value;
            return ptr;
        }

        /// <summary>
        /// No arguments, so nothing is consumed and the new instance goes on the current stack top.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            StackObject* ret = ILIntepreter.Minus(__esp, 0);
            Server.Data.GemConfigData result = new Server.Data.GemConfigData();
            return ILIntepreter.PushObject(ret, __mStack, result, false);
        }
    }
}
