/*
 * Provides test access to PhysicalQuantityFunction_PQ_SB, whose hidden F field holds a function
 * from a quantity and an sbyte to a quantity. Evaluate forwards a context and a list of quantities
 * to the real method by reflection and copies the out quantity and ref message back from the
 * argument array. F reads or replaces the stored function on the wrapped instance.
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
    ///Accessor for PhysicalQuantityFunction_PQ_SB 테스트 클래스의 단위 테스트 코드를 완성하기 위해 PrivateAccessor 클래스인
    ///PhysicalQuantityFunction_PQ_SB_Accessor를 만듭니다.
    ///</summary>
    [Shadowing("PhysicalCalculator.Function.PhysicalQuantityFunction_PQ_SB")]
    public class PhysicalQuantityFunction_PQ_SB_Accessor : PhysicalQuantityFunction_Accessor
    {
        /// <summary>
        /// Hides the base accessor's m_privateType so lookups here resolve against
        /// PhysicalQuantityFunction_PQ_SB.
        /// </summary>
        protected static PrivateType m_privateType;
        static PhysicalQuantityFunction_PQ_SB_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Function.PhysicalQuantityFunction_PQ_SB");
        }
        public PhysicalQuantityFunction_PQ_SB_Accessor(PrivateObject a) : 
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
        public static PhysicalQuantityFunction_PQ_SB_Accessor AttachShadow(object a)
        {
            return new PhysicalQuantityFunction_PQ_SB_Accessor(new PrivateObject(a, m_privateType));
        }
        /// <summary>
        ///Evaluate에 대한 테스트 스텁.
        ///</summary>
        [Shadowing("Evaluate@4")]
        public override bool Evaluate(CalculatorEnvironment localContext, System.Collections.Generic.List<IPhysicalQuantity> actualParameterlist, out IPhysicalQuantity functionResult, ref string resultLine)
        {
            // These types identify the four-parameter Evaluate; the two by-ref entries let lookup
            // match its out and ref parameters.
            System.Type[] argTypes = new Type[4];
            object[] argValues = new object[4];
            argTypes[0] = typeof(CalculatorEnvironment);
            argValues[0] = localContext;
            argTypes[1] = typeof(System.Collections.Generic.List<IPhysicalQuantity>);
            argValues[1] = actualParameterlist;
            argTypes[2] = BaseShadow.MakeByRefType(typeof(IPhysicalQuantity));
            argTypes[3] = BaseShadow.MakeByRefType(typeof(string));
            // Only the ref string is seeded; the out slot at index 2 is filled by the call.
            argValues[3] = resultLine;
            bool returnValue = ((bool)(m_privateObject.Invoke("Evaluate", ((System.Type[])(argTypes)), argValues)));
            // Reflection leaves by-ref results in the array, so both are copied out here before
            // returning the bool result.
            functionResult = ((IPhysicalQuantity)(argValues[2]));
            resultLine = ((string)(argValues[3]));
            return returnValue;
        }
        /// <summary>
        ///F [을]를 가져오거나 설정합니다.
        ///</summary>
        [Shadowing("F")]
        public Func<IPhysicalQuantity, sbyte, IPhysicalQuantity> F
        {
            get
            {
                // Reads the field by name; the return cast names sbyte as the second argument, so
                // a stored delegate of any other type would fail that cast.
                object var = ((object)(m_privateObject.GetField("F")));
                // Convert to shadow if necessary.
                Type var_type = typeof(Func<IPhysicalQuantity, sbyte, IPhysicalQuantity>);
                if (var_type.IsSubclassOf(typeof(BaseShadow)))
                {
                    MethodInfo attMethodInfo = var_type.GetMethod("AttachShadow");
                    object[] attArgs = new object[1];
                    attArgs[0] = var;
                    var = attMethodInfo.Invoke(null, attArgs);
                }
                return ((Func<IPhysicalQuantity, sbyte, IPhysicalQuantity>)(var));
            }
            set
            {
                // Replaces the F field on the wrapped instance with the given delegate.
                m_privateObject.SetField("F", value);
            }
        }
    }
}
