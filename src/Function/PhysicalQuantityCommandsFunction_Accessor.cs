/*
 * Gives tests access to the hidden members of PhysicalQuantityCommandsFunction through a shadow
 * that derives from PhysicalQuantityFunction_Accessor and also implements ICommands_Accessor. The
 * command list is exposed twice: Commands calls the real get_Commands and set_Commands methods,
 * while _commands reads and writes the backing field directly. Two Evaluate overloads, one with
 * and one without an argument list, are told apart only by the Type arrays passed to the
 * reflective call, and each copies the out quantity and ref message back from the argument array
 * once it returns.
 */
namespace PhysicalCalculator.Function
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalCalculator.Identifiers;
    using PhysicalMeasure;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;


    /// <summary>
    ///Accessor for PhysicalQuantityCommandsFunction 테스트 클래스의 단위 테스트 코드를 완성하기 위해 PrivateAccessor 클래스인
    ///PhysicalQuantityCommandsFunction_Accessor를 만듭니다.
    ///</summary>
    [Shadowing("PhysicalCalculator.Function.PhysicalQuantityCommandsFunction")]
    public class PhysicalQuantityCommandsFunction_Accessor : PhysicalQuantityFunction_Accessor, ICommands_Accessor
    {
        /// <summary>
        /// Hides the base accessor's m_privateType so lookups here run against the
        /// commands-function type.
        /// </summary>
        protected static PrivateType m_privateType;
        static PhysicalQuantityCommandsFunction_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.PhysicalQuantityCommandsFunction");
        }
        public PhysicalQuantityCommandsFunction_Accessor(PrivateObject a) : 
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
        public static PhysicalQuantityCommandsFunction_Accessor AttachShadow(object a)
        {
            return new PhysicalQuantityCommandsFunction_Accessor(new PrivateObject(a, m_privateType));
        }
        /// <summary>
        ///ToListString에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("ToListString@1")]
        public override string ToListString(string name)
        {
            // Forwards the name and returns the string built by the real ToListString; because it
            // overrides the base stub, calls through a base accessor reference also land here.
            System.Type[] argTypes = new Type[1];
            object[] argValues = new object[1];
            argTypes[0] = typeof(string);
            argValues[0] = name;
            return ((string)(m_privateObject.Invoke("ToListString", ((System.Type[])(argTypes)), argValues)));
        }
        /// <summary>
        ///Commands [을]를 가져오거나 설정합니다.
        ///</summary>
        [Shadowing("Commands")]
        public List<string> Commands
        {
            [Shadowing("get_Commands@0")]
            get
            {
                // Empty arrays select the parameterless getter; invoking it by name runs any logic
                // in the real property instead of reading a field.
                System.Type[] argTypes = new Type[0];
                object[] argValues = new object[0];
                return ((List<string>)(m_privateObject.Invoke("get_Commands", ((System.Type[])(argTypes)), argValues)));
            }
            [Shadowing("set_Commands@1")]
            set
            {
                // The setter is selected by its single List<string> parameter and called on the
                // wrapped instance.
                System.Type[] argTypes = new Type[1];
                object[] argValues = new object[1];
                argTypes[0] = typeof(List<string>);
                argValues[0] = value;
                m_privateObject.Invoke("set_Commands", ((System.Type[])(argTypes)), argValues);
            }
        }
        /// <summary>
        ///Evaluate에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("Evaluate@3")]
        public bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            // Three-slot overload with no argument list; its Type array differs from the four-slot
            // Evaluate below only by the missing List<IPhysicalQuantity>, and that difference is
            // how reflection picks the right method.
            System.Type[] argTypes = new Type[3];
            object[] argValues = new object[3];
            argTypes[0] = typeof(CalculatorEnvironment);
            argValues[0] = localContext;
            argTypes[1] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            argTypes[2] = BaseShadow.MakeByRefType(typeof(string));
            // Slot 1 holds the out quantity and is not seeded; only the ref string in slot 2
            // carries a value in.
            argValues[2] = resultLine;
            bool returnValue = ((bool)(m_privateObject.Invoke("Evaluate", ((System.Type[])(argTypes)), argValues)));
            // Results come back from slots 1 and 2 once the call returns.
            functionResult = ((IPhysicalQuantity)(argValues[1]));
            resultLine = ((string)(argValues[2]));
            return returnValue;
        }
        /// <summary>
        ///Evaluate에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("Evaluate@4")]
        public override bool Evaluate(CalculatorEnvironment localContext, System.Collections.Generic.List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            // Same forwarding with the parameter list in slot 1, which moves the out quantity and
            // the ref string to slots 2 and 3.
            System.Type[] argTypes = new Type[4];
            object[] argValues = new object[4];
            argTypes[0] = typeof(CalculatorEnvironment);
            argValues[0] = localContext;
            argTypes[1] = typeof(System.Collections.Generic.List<IPhysicalQuantity>);
            argValues[1] = actualParameterlist;
            argTypes[2] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            argTypes[3] = BaseShadow.MakeByRefType(typeof(string));
            argValues[3] = resultLine;
            bool returnValue = ((bool)(m_privateObject.Invoke("Evaluate", ((System.Type[])(argTypes)), argValues)));
            // Read back after the call so the caller sees the values the real Evaluate wrote.
            functionResult = ((IPhysicalQuantity)(argValues[2]));
            resultLine = ((string)(argValues[3]));
            return returnValue;
        }
        /// <summary>
        ///_commands [을]를 가져오거나 설정합니다.
        ///</summary>
        [Shadowing("_commands")]
        public List<string> _commands
        {
            get
            {
                // Reads the backing field itself, so any logic in get_Commands is skipped.
                object var = ((object)(m_privateObject.GetField("_commands")));
                // Convert to shadow if necessary.
                Type var_type = typeof(List<string>);
                if (var_type.IsSubclassOf(typeof(BaseShadow)))
                {
                    MethodInfo attMethodInfo = var_type.GetMethod("AttachShadow");
                    object[] attArgs = new object[1];
                    attArgs[0] = var;
                    var = attMethodInfo.Invoke(null, attArgs);
                }
                return ((List<string>)(var));
            }
            set
            {
                // Writes the field directly, so any logic in set_Commands is skipped.
                m_privateObject.SetField("_commands", value);
            }
        }
    }
}
