namespace PhysicalCalculator.Identifiers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Identifiers.IFunctionCommandsEvaluator
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.IFunctionCommandsEvaluator")]
    public interface IFunctionCommandsEvaluator_Accessor : IFunctionEvaluator_Accessor, ICommands_Accessor {
    }
}
