namespace PhysicalCalculator.Identifiers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalMeasure;
    using System.Collections.Generic;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Identifiers.IFunctionEvaluator
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.IFunctionEvaluator")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public interface IFunctionEvaluator_Accessor : INametableItem_Accessor {
        
        [ShadowingAttribute("Parameterlist")]
        List<PhysicalQuantityFunctionParam> Parameterlist {
            [ShadowingAttribute("get_Parameterlist@0")]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
            get;
        }
        
        [ShadowingAttribute("ParameterlistStr@0")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        string ParameterlistStr();
        
        [ShadowingAttribute("ParamListAdd@1")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        void ParamListAdd(PhysicalQuantityFunctionParam parameter);
        
        [ShadowingAttribute("Evaluate@4")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool Evaluate(CalculatorEnvironment localContext, List<IPhysicalQuantity> parameterlist, out IPhysicalQuantity functionResult, ref string resultLine);
    }
}
