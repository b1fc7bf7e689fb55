/*
 * Gives unit tests reflective access to the non-public static members of
 * PhysicalCalculator.Function.PhysicalFunction and to its nested ExecuteCommandsFunc delegate
 * type, using the MSTest PrivateType, PrivateObject and BaseShadow helpers. Each stub fills a
 * parallel pair of Type and object arrays, calls the hidden member by name, then copies ref and
 * out results back out of the object array. The ExecuteCommandsCallback property links the two
 * classes: reading it wraps the stored delegate in an ExecuteCommandsFunc shadow, whose Invoke,
 * BeginInvoke and EndInvoke forward to the real delegate through its PrivateObject.
 */
namespace PhysicalCalculator.Function
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalCalculator.Identifiers;
    using PhysicalMeasure;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;


    /// <summary>
    ///Accessor for PhysicalFunction 테스트 클래스의 단위 테스트 코드를 완성하기 위해 PrivateAccessor 클래스인
    ///PhysicalFunction_Accessor를 만듭니다.
    ///</summary>
    [Shadowing("PhysicalCalculator.Function.PhysicalFunction")]
    public class PhysicalFunction_Accessor : BaseShadow
    {
        /// <summary>
        /// Shared by every static stub below; it holds the type resolved from the assembly and type
        /// names in the static constructor, so a name that does not resolve makes the first use of
        /// the accessor fail.
        /// </summary>
        protected static PrivateType m_privateType;
        static PhysicalFunction_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.PhysicalFunction");
        }
        /// <summary>
        /// Wraps an existing PrivateObject for instance access; the stubs this class declares for
        /// PhysicalFunction are all static and use m_privateType instead.
        /// </summary>
        public PhysicalFunction_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// Pairs a live object with the resolved type, so instance lookups through the new shadow
        /// search PhysicalFunction's members.
        /// </summary>
        public static PhysicalFunction_Accessor AttachShadow(object a)
        {
            return new PhysicalFunction_Accessor(new PrivateObject(a, m_privateType));
        }
        /// <summary>
        ///ParseFunctionDeclaration에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("ParseFunctionDeclaration@3")]
        public static IFunctionEvaluator ParseFunctionDeclaration(CalculatorEnvironment localContext, ref string commandLine, ref string resultLine)
        {
            // The Type array selects the overload, so both ref strings are described with by-ref
            // types rather than plain string; index i of each array describes the same parameter.
            System.Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(CalculatorEnvironment);
            paramValues[0] = localContext;
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramTypes[2] = BaseShadow.MakeByRefType(typeof(string));
            // Both ref strings are seeded with the caller's current values; the reflective call
            // may replace these array slots.
            paramValues[1] = commandLine;
            paramValues[2] = resultLine;
            IFunctionEvaluator returnValue;
            returnValue = ((IFunctionEvaluator)(m_privateType.InvokeStatic("ParseFunctionDeclaration", ((System.Type[])(paramTypes)), paramValues)));
            // Reflection writes by-ref results into the value array, not into the caller's
            // variables, so without these two copies the caller's commandLine and resultLine would
            // stay unchanged.
            commandLine = ((string)(paramValues[1]));
            resultLine = ((string)(paramValues[2]));
            return returnValue;
        }
        /// <summary>
        ///ParseFunctionParam에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("ParseFunctionParam@2")]
        public static PhysicalQuantityFunctionParam ParseFunctionParam(ref string commandLine, ref string resultLine)
        {
            // Same pattern with two by-ref strings and no context argument: the parsed parameter
            // comes back as the return value, while the updated strings are read back from slots 0
            // and 1 after the call.
            System.Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
            paramTypes[1] = BaseShadow.MakeByRefType(typeof(string));
            paramValues[0] = commandLine;
            paramValues[1] = resultLine;
            PhysicalQuantityFunctionParam returnValue;
            returnValue = ((PhysicalQuantityFunctionParam)(m_privateType.InvokeStatic("ParseFunctionParam", ((System.Type[])(paramTypes)), paramValues)));
            commandLine = ((string)(paramValues[0]));
            resultLine = ((string)(paramValues[1]));
            return returnValue;
        }
        /// <summary>
        ///ExecuteCommandsCallback [을]를 가져오거나 설정합니다.
        ///</summary>
        [Shadowing("ExecuteCommandsCallback")]
        public static PhysicalFunction_Accessor.ExecuteCommandsFunc ExecuteCommandsCallback
        {
            get
            {
                // A null field is returned as null; any other delegate is wrapped in an
                // ExecuteCommandsFunc shadow so tests can call it through the stub methods of that
                // nested class.
                object var = ((object)(m_privateType.GetStaticField("ExecuteCommandsCallback")));
                // Convert to shadow if necessary.
                PhysicalFunction_Accessor.ExecuteCommandsFunc var_shadow;
                var_shadow = ((PhysicalFunction_Accessor.ExecuteCommandsFunc)(var == null ? var : PhysicalFunction_Accessor.ExecuteCommandsFunc.AttachShadow(var)));
                var = var_shadow;
                return ((PhysicalFunction_Accessor.ExecuteCommandsFunc)(var));
            }
            set
            {
                // Unwraps the shadow to its Target so the static field receives the real delegate
                // object rather than the test-side wrapper; null is stored as null.
                m_privateType.SetStaticField("ExecuteCommandsCallback", (value == null ? value : value.Target));
            }
        }
        /// <summary>
        ///ExecuteCommandsFunc에 대한 PrivateAccessor 클래스인 ExecuteCommandsFunc_Accessor.
        ///</summary>
        [Shadowing("PhysicalCalculator.Function.PhysicalFunction+ExecuteCommandsFunc")]
        public class ExecuteCommandsFunc : BaseShadow
        {
            /// <summary>
            /// Hides the outer class's m_privateType so that stubs in this nested class resolve
            /// against the delegate type instead of PhysicalFunction.
            /// </summary>
            protected static PrivateType m_privateType;
            static ExecuteCommandsFunc()
            {
                m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.PhysicalFunction+ExecuteCommandsFunc");
            }
            public ExecuteCommandsFunc(PrivateObject a) : 
                    base(a)
            {
            }
            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }
            /// <summary>
            /// Used by the ExecuteCommandsCallback getter; pairs a delegate instance with the
            /// delegate type so Invoke and its asynchronous pair run on that instance.
            /// </summary>
            public static PhysicalFunction_Accessor.ExecuteCommandsFunc AttachShadow(object a)
            {
                return new PhysicalFunction_Accessor.ExecuteCommandsFunc(new PrivateObject(a, m_privateType));
            }
            /// <summary>
            ///Invoke에 대한 테스트 스텁.
            ///</summary>
            [Shadowing("Invoke@4")]
            public virtual bool Invoke(CalculatorEnvironment localContext, List<string> FuncBodyCommands, ref string funcBodyResult, out IPhysicalQuantity functionResult)
            {
                // Four slots for the four delegate parameters; the out quantity at index 3 is not
                // seeded and is filled only by the call.
                System.Type[] paramTypes = new Type[4];
                object[] paramValues = new object[4];
                paramTypes[0] = typeof(CalculatorEnvironment);
                paramValues[0] = localContext;
                paramTypes[1] = typeof(List<string>);
                paramValues[1] = FuncBodyCommands;
                paramTypes[2] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[3] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
                paramValues[2] = funcBodyResult;
                bool returnValue;
                // Runs the delegate's own Invoke method on the wrapped instance through
                // m_privateObject, which comes from BaseShadow.
                returnValue = ((bool)(m_privateObject.Invoke("Invoke", ((System.Type[])(paramTypes)), paramValues)));
                // Copying both by-ref slots back is what makes funcBodyResult and functionResult
                // behave as they would in a direct delegate call.
                funcBodyResult = ((string)(paramValues[2]));
                functionResult = ((IPhysicalQuantity)(paramValues[3]));
                return returnValue;
            }
            /// <summary>
            ///BeginInvoke에 대한 테스트 스텁.
            ///</summary>
            [Shadowing("BeginInvoke@6")]
            public virtual IAsyncResult BeginInvoke(CalculatorEnvironment localContext, List<string> FuncBodyCommands, ref string funcBodyResult, out IPhysicalQuantity functionResult, AsyncCallback callback, object @object)
            {
                System.Type[] paramTypes = new Type[6];
                object[] paramValues = new object[6];
                paramTypes[0] = typeof(CalculatorEnvironment);
                paramValues[0] = localContext;
                paramTypes[1] = typeof(List<string>);
                paramValues[1] = FuncBodyCommands;
                // Slots 2 and 3 use by-ref types so lookup matches the BeginInvoke signature that
                // carries the ref and out parameters ahead of the callback and state object.
                paramTypes[2] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[3] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
                paramValues[2] = funcBodyResult;
                paramTypes[4] = typeof(AsyncCallback);
                paramValues[4] = callback;
                paramTypes[5] = typeof(object);
                // A shadow passed as the state object is unwrapped to its Target, so the real
                // method receives the underlying object; any other value, null included, passes
                // through unchanged.
                paramValues[5] = (@object is BaseShadow ? ((BaseShadow)@object).Target : @object);
                IAsyncResult returnValue;
                returnValue = ((IAsyncResult)(m_privateObject.Invoke("BeginInvoke", ((System.Type[])(paramTypes)), paramValues)));
                funcBodyResult = ((string)(paramValues[2]));
                functionResult = ((IPhysicalQuantity)(paramValues[3]));
                return returnValue;
            }
            /// <summary>
            ///EndInvoke에 대한 테스트 스텁.
            ///</summary>
            [Shadowing("EndInvoke@3")]
            public virtual bool EndInvoke(ref string funcBodyResult, out IPhysicalQuantity functionResult, IAsyncResult result)
            {
                System.Type[] paramTypes = new Type[3];
                object[] paramValues = new object[3];
                // By-ref slots come first and the IAsyncResult last, matching EndInvoke's
                // parameter order; slot 1 holds the out quantity and is not seeded.
                paramTypes[0] = BaseShadow.MakeByRefType(typeof(string));
                paramTypes[1] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
                paramTypes[2] = typeof(IAsyncResult);
                paramValues[0] = funcBodyResult;
                paramValues[2] = result;
                bool returnValue;
                // Takes the IAsyncResult returned by BeginInvoke; the string and the quantity are
                // then read from slots 0 and 1.
                returnValue = ((bool)(m_privateObject.Invoke("EndInvoke", ((System.Type[])(paramTypes)), paramValues)));
                funcBodyResult = ((string)(paramValues[0]));
                functionResult = ((IPhysicalQuantity)(paramValues[1]));
                return returnValue;
            }
        }
    }
}
