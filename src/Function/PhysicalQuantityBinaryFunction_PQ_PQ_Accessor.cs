/*
 * Lets tests reach the non-public members of PhysicalQuantityBinaryFunction_PQ_PQ through an
 * MSTest shadow derived from PhysicalQuantityFunction_Accessor. Evaluate forwards by reflection to
 * the real method with a context and a list of quantities, returns its bool result and copies the
 * out quantity and ref message back from the argument array. F reads or replaces the two-quantity
 * function held in the instance field of the same name.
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
    ///Accessor for PhysicalQuantityBinaryFunction_PQ_PQ 테스트 클래스의 단위 테스트 코드를 완성하기 위해 PrivateAccessor 클래스인
    ///PhysicalQuantityBinaryFunction_PQ_PQ_Accessor를 만듭니다.
    ///</summary>
    [Shadowing("PhysicalCalculator.Function.PhysicalQuantityBinaryFunction_PQ_PQ")]
    public class PhysicalQuantityBinaryFunction_PQ_PQ_Accessor : PhysicalQuantityFunction_Accessor
    {
        /// <summary>
        /// Hides the base accessor's m_privateType so this class resolves the binary-function type,
        /// and AttachShadow pairs instances with that type rather than the base one.
        /// </summary>
        protected static PrivateType m_privateType;
        static PhysicalQuantityBinaryFunction_PQ_PQ_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.PhysicalQuantityBinaryFunction_PQ_PQ");
        }
        public PhysicalQuantityBinaryFunction_PQ_PQ_Accessor(PrivateObject a) : 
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
        public static PhysicalQuantityBinaryFunction_PQ_PQ_Accessor AttachShadow(object a)
        {
            return new PhysicalQuantityBinaryFunction_PQ_PQ_Accessor(new PrivateObject(a, m_privateType));
        }
        /// <summary>
        ///Evaluate에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("Evaluate@4")]
        public override bool Evaluate(CalculatorEnvironment localContext, System.Collections.Generic.List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            // Parallel arrays describe the four-parameter overload; slots 2 and 3 are by-ref types
            // so the out quantity and ref string parts of the signature match.
            System.Type[] argTypes = new Type[4];
            object[] argValues = new object[4];
            argTypes[0] = typeof(CalculatorEnvironment);
            argValues[0] = localContext;
            argTypes[1] = typeof(System.Collections.Generic.List<IPhysicalQuantity>);
            argValues[1] = actualParameterlist;
            argTypes[2] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            argTypes[3] = BaseShadow.MakeByRefType(typeof(string));
            // Only the ref string is seeded; slot 2 for the out quantity is not, since that value
            // is produced by the call.
            argValues[3] = resultLine;
            bool returnValue = ((bool)(m_privateObject.Invoke("Evaluate", ((System.Type[])(argTypes)), argValues)));
            // Both by-ref results are read from the array after the call, because reflection
            // updates the array rather than the caller's variables.
            functionResult = ((IPhysicalQuantity)(argValues[2]));
            resultLine = ((string)(argValues[3]));
            return returnValue;
        }
        /// <summary>
        ///F [을]를 가져오거나 설정합니다.
        ///</summary>
        [Shadowing("F")]
        public Func<IPhysicalQuantity, IPhysicalQuantity, IPhysicalQuantity> F
        {
            get
            {
                // Reads the field by name on the wrapped instance, bypassing any property, and
                // casts the result back to the two-quantity function type on return.
                object var = ((object)(m_privateObject.GetField("F")));
                // Convert to shadow if necessary.
                Type var_type = typeof(Func<IPhysicalQuantity, IPhysicalQuantity, IPhysicalQuantity>);
                if (var_type.IsSubclassOf(typeof(BaseShadow)))
                {
                    MethodInfo attMethodInfo = var_type.GetMethod("AttachShadow");
                    object[] attArgs = new object[1];
                    attArgs[0] = var;
                    var = attMethodInfo.Invoke(null, attArgs);
                }
                return ((Func<IPhysicalQuantity, IPhysicalQuantity, IPhysicalQuantity>)(var));
            }
            set
            {
                // Writes the given delegate straight into the F field of the wrapped instance.
                m_privateObject.SetField("F", value);
            }
        }
    }
}
