namespace PhysicalCalculator.Identifiers {
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    ///A Shadow class for type PhysicalCalculator.Identifiers.ICommandsEvaluator
    ///</summary>
    [ShadowingAttribute("PhysicalCalculator.Identifiers.ICommandsEvaluator")]
    public interface ICommandsEvaluator_Accessor : ICommands_Accessor, IEvaluator_Accessor {
    }
}
