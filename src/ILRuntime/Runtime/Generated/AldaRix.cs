/*
 * Lets script code run by the ILRuntime interpreter call members of several closed ConfigVO<T>
 * types through fixed delegates instead of reflection. Each binding class has a Register method
 * that looks up the public members of one closed type and passes each one to the AppDomain with a
 * static stub. These redirections exist only after Register has been called on that AppDomain.
 * Each stub reads its inputs from the interpreter's evaluation stack, where the incoming pointer
 * sits just above the last argument, then calls the real member. It writes the result into the
 * lowest input slot, or into the current top for the parameterless static getter. Object slots are
 * resolved through the managed list mStack and released with Free before that slot is reused for
 * the result.
 */
namespace ILRuntime.Runtime.Generated {
    using System;
    
    /// <summary>
    /// Binding for ConfigVO&lt;AwardShowConfigVO&gt; that redirects its static Instance getter and
    /// its GetData(int) lookup to the two stubs below.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_AwardShowConfigVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // DeclaredOnly combined with both Instance and Static lets one filter find the static
            // getter and the instance lookup while skipping inherited members; Public is added two
            // lines down to finish the filter.
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // A property getter is found by its accessor method name get_Instance, and the empty
            // type array matches only a parameterless signature.
            System.Reflection.MethodBase method = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO>).GetMethod("get_Instance", flags, null, new System.Type[0], null);
            // After this call, an interpreted read of ConfigVO<AwardShowConfigVO>.Instance is
            // served by get_Instance_0.
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_AwardShowConfigVO_Binding.get_Instance_0));
            // The parameter array must match exactly, so {int} selects the GetData overload that
            // takes a single int key.
            System.Type[] args = new System.Type[] {
                    typeof(int)};
            method = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO>).GetMethod("GetData", flags, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_AwardShowConfigVO_Binding.GetData_1));
        }
        
        /// <summary>
        /// Static getter stub: there is no this and there are no arguments, so nothing is popped.
        /// Minus(ptr, 0) leaves __ret at the current top. For example, with the top at slot 5, the
        /// singleton is written into slot 5 and the pointer PushObject returns becomes the new top.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            // Reads the real static property, so the script receives the same object a CLR caller
            // would get at that moment.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// Stub for GetData(int). Before the call the stack holds [instance at pStack-2][key at
        /// pStack-1]. For example, with pStack at slot 10, the key is in slot 9, the instance is in
        /// slot 8, and the result is written back into slot 8, so two inputs become one output.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // An int argument lives directly in the slot's Value field, so it is read without
            // going through mStack.
            int key = ptr_of_this_method->Value;
            // The pointer moves down to the instance slot, which is the same address as __ret.
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            // ToObject fetches the object the slot refers to through mStack, and CheckCLRTypes
            // adapts it to the declared ConfigVO type so that the cast can succeed.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.AwardShowConfigVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // The instance slot is released before PushObject reuses that same address for the
            // result; the instance is already held in a local, so the call below is unaffected.
            __intp.Free(ptr_of_this_method);
            // Calls the real lookup; whatever it returns, including null, is pushed as-is because
            // this stub performs no check.
            AldaRix.GameLogic.AwardShowConfigVO result = instance.GetData(key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }

    /// <summary>
    /// Binding for ConfigVO&lt;BagSystemVO&gt; with the same two redirections, slot layout and slot
    /// arithmetic as the AwardShowConfigVO binding.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_BagSystemVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // The same filter serves both the static accessor and the instance lookup registered
            // below.
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // Finds the parameterless accessor behind the static Instance property of
            // ConfigVO<BagSystemVO>.
            System.Reflection.MethodBase method = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO>).GetMethod("get_Instance", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BagSystemVO_Binding.get_Instance_0));
            System.Type[] args = new System.Type[] {
                    typeof(int)};
            // Only the GetData overload with exactly one int parameter matches this array.
            method = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO>).GetMethod("GetData", flags, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BagSystemVO_Binding.GetData_1));
        }
        
        /// <summary>
        /// The getter takes no inputs, so the result goes into the current top slot unchanged by
        /// Minus(ptr, 0).
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// Two inputs, the instance below and the key on top, collapse into one result slot at
        /// pStack-2.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // The key is taken first from the top slot, before the pointer is moved down to the
            // instance.
            int key = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            // The instance is reconstructed from mStack through the slot below the key and coerced
            // to ConfigVO<BagSystemVO>.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BagSystemVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // The instance slot is freed here because the result is about to be written into that
            // same address.
            __intp.Free(ptr_of_this_method);
            // Any exception thrown by the real lookup propagates out of the stub before anything
            // is pushed.
            AldaRix.GameLogic.BagSystemVO result = instance.GetData(key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }


    /// <summary>
    /// Binding for ConfigVO&lt;BaoShiVO&gt;; besides Instance and GetData(int), it also redirects
    /// GetEnumerator so that script code can walk the dictionary enumerator.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_BaoShiVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // The closed type is held in a local so that all three lookups below search the same
            // type.
            Type type = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO>);
            // Empty parameter array: only the parameterless accessor behind Instance can match.
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BaoShiVO_Binding.get_Instance_0));
            System.Type[] args = new System.Type[] {
                    typeof(int)};
            // Selects the single-int overload of GetData on the cached type.
            method = type.GetMethod("GetData", flags, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BaoShiVO_Binding.GetData_1));
            // args is reassigned to an empty array so that the next lookup matches GetEnumerator
            // with no parameters.
            args = new System.Type[0];
            method = type.GetMethod("GetEnumerator", flags, null, args, null);
            // The enumerator stub is registered last; order among these registrations does not
            // matter, since each concerns a separate method.
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BaoShiVO_Binding.GetEnumerator_2));
        }
        
        /// <summary>
        /// The static getter pops nothing; the result lands at the current top.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// Same layout as the other keyed lookups: the instance is at pStack-2, the int key is at
        /// pStack-1, and the result replaces the instance slot.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // Primitive key read directly from the slot value.
            int key = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            // The boxed or adapted instance is turned back into a ConfigVO<BaoShiVO> before the
            // call.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // Releases the instance slot, which PushObject overwrites next.
            __intp.Free(ptr_of_this_method);
            AldaRix.GameLogic.BaoShiVO result = instance.GetData(key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
        
        /// <summary>
        /// Stub for the parameterless GetEnumerator. The only input is the instance, so __ret and
        /// ptr_of_this_method both equal pStack-1. For example, with pStack at slot 7, the instance
        /// is read from slot 6 and the enumerator is written into slot 6.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetEnumerator_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // Resolves the target instance through mStack, just as the keyed stub does.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BaoShiVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // Freed before the result reuses the same slot.
            __intp.Free(ptr_of_this_method);
            // Dictionary<int, BaoShiVO>.Enumerator is a struct, so it is boxed when it is passed
            // to PushObject's object parameter.
            System.Collections.Generic.Dictionary<int, AldaRix.GameLogic.BaoShiVO>.Enumerator result = instance.GetEnumerator();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }

    /// <summary>
    /// Binding for ConfigVO&lt;BianShenVO&gt; with only the Instance getter and the GetData(int)
    /// lookup.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_BianShenVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            // The flags cover public static and instance members declared directly on the closed
            // type.
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // Looks up the Instance accessor by its compiled getter name, with no parameters.
            System.Reflection.MethodBase method = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO>).GetMethod("get_Instance", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BianShenVO_Binding.get_Instance_0));
            System.Type[] args = new System.Type[] {
                    typeof(int)};
            // The lookup is repeated on the same closed type, this time for the one-int overload.
            method = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO>).GetMethod("GetData", flags, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BianShenVO_Binding.GetData_1));
        }
        
        /// <summary>
        /// The getter stub takes nothing from the stack and writes the singleton at the current
        /// top.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// Keyed lookup stub: the key is on top, the instance is one slot below, and the result
        /// overwrites the instance slot.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // The key comes straight from the primitive slot.
            int key = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            // The instance comes from mStack and is coerced to ConfigVO<BianShenVO>.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BianShenVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // The slot is released before it is reused for the return value.
            __intp.Free(ptr_of_this_method);
            // The returned BianShenVO, possibly null, is pushed without inspection.
            AldaRix.GameLogic.BianShenVO result = instance.GetData(key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }

    /// <summary>
    /// Binding for ConfigVO&lt;BossInfoConfigVO&gt; that redirects Instance and both GetData
    /// overloads: the keyed lookup and the one that returns the whole dictionary.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_BossInfoConfigVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // A cached closed type shared by the three lookups below.
            Type type = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO>);
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BossInfoConfigVO_Binding.get_Instance_0));
            // The first GetData lookup uses {int}, which picks the keyed overload.
            System.Type[] args = new System.Type[] {
                    typeof(int)};
            method = type.GetMethod("GetData", flags, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BossInfoConfigVO_Binding.GetData_1));
            // An empty array picks the parameterless GetData overload instead; the two overloads
            // are told apart only by these arrays.
            args = new System.Type[0];
            method = type.GetMethod("GetData", flags, null, args, null);
            // Each overload gets its own stub because the two have different stack layouts: two
            // input slots versus one.
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_BossInfoConfigVO_Binding.GetData_2));
        }
        
        /// <summary>
        /// No inputs; the result is written at the current top.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// Keyed overload: the instance is at pStack-2 and the key at pStack-1, with the result
        /// written at pStack-2.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // The key is read before the pointer moves down to the instance slot.
            int key = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            // Restores the instance from mStack with a type check against
            // ConfigVO<BossInfoConfigVO>.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // Frees the slot that PushObject fills next.
            __intp.Free(ptr_of_this_method);
            AldaRix.GameLogic.BossInfoConfigVO result = instance.GetData(key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
        
        /// <summary>
        /// Parameterless overload: only the instance is on the stack, so both pointers are
        /// pStack-1, and the returned dictionary replaces the instance.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // Resolves the instance the same way as the keyed stub.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.BossInfoConfigVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // Released before the dictionary is pushed into the same slot.
            __intp.Free(ptr_of_this_method);
            // The dictionary object itself is pushed, so script code sees the same Dictionary<int,
            // BossInfoConfigVO> that the method returns.
            System.Collections.Generic.Dictionary<int, AldaRix.GameLogic.BossInfoConfigVO> result = instance.GetData();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }

    /// <summary>
    /// Binding for ConfigVO&lt;CharacterKnowledgeVO&gt; that redirects Instance and only the
    /// parameterless GetData.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_CharacterKnowledgeVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // The closed type is cached so that both lookups target it.
            Type type = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.CharacterKnowledgeVO>);
            // Getter lookup with no parameters.
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_CharacterKnowledgeVO_Binding.get_Instance_0));
            // The empty parameter array means only a GetData taking no arguments is matched; no
            // keyed overload is registered for this type.
            method = type.GetMethod("GetData", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_CharacterKnowledgeVO_Binding.GetData_1));
        }
        
        /// <summary>
        /// Static getter stub that pushes the singleton at the current top.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.CharacterKnowledgeVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.CharacterKnowledgeVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// One input slot: the instance at pStack-1, which also receives the returned dictionary.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // The instance comes from mStack and is coerced to ConfigVO<CharacterKnowledgeVO>.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.CharacterKnowledgeVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.CharacterKnowledgeVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.CharacterKnowledgeVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // Freed so that PushObject can reuse the slot.
            __intp.Free(ptr_of_this_method);
            // Returns the whole Dictionary<int, CharacterKnowledgeVO> that GetData produces, not a
            // single entry.
            System.Collections.Generic.Dictionary<int, AldaRix.GameLogic.CharacterKnowledgeVO> result = instance.GetData();
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }


    /// <summary>
    /// Binding for ConfigVO&lt;ChatChannelVO&gt; with the Instance getter and the keyed
    /// GetData(int) lookup.
    /// </summary>
    internal class AldaRix_GameLogic_ConfigVO_1_ChatChannelVO_Binding {
        // Methods
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app) {
            System.Reflection.BindingFlags flag = (System.Reflection.BindingFlags.DeclaredOnly 
                        | (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static));
            System.Reflection.BindingFlags publicFlag = System.Reflection.BindingFlags.Public;
            System.Reflection.BindingFlags flags = (flag | publicFlag);
            // Cached closed type used for both lookups.
            Type type = typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.ChatChannelVO>);
            // Parameterless accessor lookup for Instance.
            System.Reflection.MethodBase method = type.GetMethod("get_Instance", flags, null, new System.Type[0], null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_ChatChannelVO_Binding.get_Instance_0));
            System.Type[] args = new System.Type[] {
                    typeof(int)};
            // Keyed overload lookup with a single int parameter.
            method = type.GetMethod("GetData", flags, null, args, null);
            app.RegisterCLRMethodRedirection(method, new ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate(AldaRix_GameLogic_ConfigVO_1_ChatChannelVO_Binding.GetData_1));
        }
        
        /// <summary>
        /// Writes the singleton at the current top without popping anything.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* get_Instance_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(ptr_of_this_method, 0);
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.ChatChannelVO> result = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.ChatChannelVO>.Instance;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result, false);
        }
        
        /// <summary>
        /// The key is on top and the instance is below it; the result replaces the instance at
        /// pStack-2.
        /// </summary>
        private static unsafe ILRuntime.Runtime.Stack.StackObject* GetData_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* pStack, System.Collections.Generic.IList<object> mStack, ILRuntime.CLR.Method.CLRMethod md, bool isNewObj) {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 1);
            // The int key is read from the slot value.
            int key = ptr_of_this_method->Value;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(pStack, 2);
            // The instance is rebuilt from mStack and coerced to ConfigVO<ChatChannelVO>.
            AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.ChatChannelVO> instance = (AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.ChatChannelVO>)ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.ChatChannelVO>), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, mStack));
            // The slot is released before the result overwrites it.
            __intp.Free(ptr_of_this_method);
            // The real lookup's result, null included, is pushed unchanged.
            AldaRix.GameLogic.ChatChannelVO result = instance.GetData(key);
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, mStack, result, false);
        }
    }
}
