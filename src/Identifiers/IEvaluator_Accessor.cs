namespace PhysicalCalculator.Identifiers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using PhysicalMeasure;
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Identifiers.IEvaluator
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.IEvaluator")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
    public interface IEvaluator_Accessor {
        
        [ShadowingAttribute("Evaluate@3")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TestTools.UnitTesting.Shadowing.CodeWriter", "8.0.0.0")]
        bool Evaluate(CalculatorEnvironment localContext, out IPhysicalQuantity result, ref string resultLine);
    }
}
