/*
 * Lets tests reach members of the non-public PhysicalCalculator.Expression.IEnvironment type by
 * wrapping a target object in an MSTest PrivateObject and calling each member by its name through
 * reflection. A static constructor resolves the private type once; AttachShadow or the constructor
 * then binds an instance to a target. Each property accessor and method packs its parameter types
 * and argument values into parallel arrays, invokes the matching member on the wrapped object, and
 * casts the boxed result back. Out and ref values come back through the argument array after the
 * call returns.
 */
using System;
using PhysicalCalculator;
using PhysicalCalculator.Identifiers;

using PhysicalMeasure;
using Microsoft.VisualStudio.TestTools.UnitTesting;
namespace PhysicalCalculator.Expression
{
    public class IEnvironment_Impl : BaseShadow, IEnvironment_Accessor
    {
        static IEnvironment_Impl()
        {
            // Runs once before any static member is used, so ShadowedType and AttachShadow see a
            // resolved type; the assembly name and full type name must match the loaded assembly
            // for the lookup to work.
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Expression.IEnvironment");
        }
        /// <summary>
        /// The wrapped PrivateObject is kept by the base class as m_privateObject, the object every
        /// member below invokes on.
        /// </summary>
        public IEnvironment_Impl(PrivateObject privateObject) :
            base(privateObject)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static IEnvironment_Impl AttachShadow(object target)
        {
            // Passing m_privateType makes member lookup use IEnvironment rather than whatever
            // concrete class the target is.
            return new IEnvironment_Impl(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Shared by every instance; assigned only by the static constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        [ShadowingAttribute("OutputTracelevel")]
        public virtual PhysicalCalculator.TraceLevels OutputTracelevel
        {
            [ShadowingAttribute("get_OutputTracelevel@0")]
            get
            {
                // Empty type and argument arrays select the parameterless getter, which is invoked
                // through its accessor name get_OutputTracelevel.
                Type[] types = new Type[0];
                object[] args = new object[0];
                return (PhysicalCalculator.TraceLevels)m_privateObject.Invoke("get_OutputTracelevel", types, args);
            }
            [ShadowingAttribute("set_OutputTracelevel@1")]
            set
            {
                // The single entry in types picks the setter whose parameter is TraceLevels;
                // args[0] holds the boxed enum value.
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(PhysicalCalculator.TraceLevels);
                args[0] = value;
                m_privateObject.Invoke("set_OutputTracelevel", types, args);
            }
        }
        [ShadowingAttribute("FormatProviderSource")]
        public virtual PhysicalCalculator.FormatProviderKind FormatProviderSource
        {
            [ShadowingAttribute("get_FormatProviderSource@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return (PhysicalCalculator.FormatProviderKind)m_privateObject.Invoke("get_FormatProviderSource", types, args);
            }
            [ShadowingAttribute("set_FormatProviderSource@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(PhysicalCalculator.FormatProviderKind);
                args[0] = value;
                m_privateObject.Invoke("set_FormatProviderSource", types, args);
            }
        }
        [ShadowingAttribute("CurrentCultureInfo")]
        public virtual System.Globalization.CultureInfo CurrentCultureInfo
        {
            [ShadowingAttribute("get_CurrentCultureInfo@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Only a getter is exposed for this property, so no set_CurrentCultureInfo call is
                // made.
                return (System.Globalization.CultureInfo)m_privateObject.Invoke("get_CurrentCultureInfo", types, args);
            }
        }
        [ShadowingAttribute("SetLocalIdentifier@2")]
        public virtual bool SetLocalIdentifier(string identifierName, PhysicalCalculator.Identifiers.INametableItem item)
        {
            // types and args are parallel: index i of types is the declared type of the argument
            // at index i, and both must follow the target method's parameter order.
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(PhysicalCalculator.Identifiers.INametableItem);
            args[0] = identifierName;
            args[1] = item;
            return (bool)m_privateObject.Invoke("SetLocalIdentifier", types, args);
        }
        [ShadowingAttribute("RemoveLocalIdentifier@1")]
        public virtual bool RemoveLocalIdentifier(string identifierName)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(string);
            args[0] = identifierName;
            // The bool returned by the target is unboxed directly, so the target method must
            // return bool.
            return (bool)m_privateObject.Invoke("RemoveLocalIdentifier", types, args);
        }
        [ShadowingAttribute("FindIdentifier@3")]
        public virtual bool FindIdentifier(string identifierName, out IEnvironment foundInContext, out PhysicalCalculator.Identifiers.INametableItem item)
        {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(string);
            // Out parameters are described with by-ref types so reflection matches the signature;
            // their slots in args stay null going in.
            types[1] = MakeByRefType(typeof(IEnvironment));
            types[2] = MakeByRefType(typeof(PhysicalCalculator.Identifiers.INametableItem));
            args[0] = identifierName;
            // Invoke writes out values back into args, which is why args[1] and args[2] are read
            // only after this call.
            bool result = (bool)m_privateObject.Invoke("FindIdentifier", types, args);
            foundInContext = (IEnvironment)args[1];
            item = (PhysicalCalculator.Identifiers.INametableItem)args[2];
            return result;
        }
        [ShadowingAttribute("SystemSet@2")]
        public virtual bool SystemSet(string systemName, out PhysicalCalculator.Identifiers.INametableItem systemItem)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            // Same out pattern as FindIdentifier: slot 1 is left empty and read back after the
            // call.
            types[1] = MakeByRefType(typeof(PhysicalCalculator.Identifiers.INametableItem));
            args[0] = systemName;
            bool result = (bool)m_privateObject.Invoke("SystemSet", types, args);
            systemItem = (PhysicalCalculator.Identifiers.INametableItem)args[1];
            return result;
        }
        [ShadowingAttribute("UnitSet@4")]
        public virtual bool UnitSet(PhysicalMeasure.IUnitSystem unitSystem, string unitName, PhysicalMeasure.IPhysicalQuantity unitValue, out PhysicalCalculator.Identifiers.INametableItem unitItem)
        {
            Type[] types = new Type[4];
            object[] args = new object[4];
            types[0] = typeof(PhysicalMeasure.IUnitSystem);
            types[1] = typeof(string);
            types[2] = typeof(PhysicalMeasure.IPhysicalQuantity);
            // Three inputs go in slots 0 to 2; only slot 3 is by-ref and receives the unit item.
            types[3] = MakeByRefType(typeof(PhysicalCalculator.Identifiers.INametableItem));
            args[0] = unitSystem;
            args[1] = unitName;
            args[2] = unitValue;
            bool result = (bool)m_privateObject.Invoke("UnitSet", types, args);
            unitItem = (PhysicalCalculator.Identifiers.INametableItem)args[3];
            return result;
        }
        [ShadowingAttribute("VariableGet@3")]
        public virtual bool VariableGet(string variableName, out PhysicalMeasure.IPhysicalQuantity variableValue, ref string resultLine)
        {
            Type[] types = new Type[3];
            object[] args = new object[3];
            types[0] = typeof(string);
            types[1] = MakeByRefType(typeof(PhysicalMeasure.IPhysicalQuantity));
            // resultLine is a ref parameter, so it is both sent in and read back, unlike the out
            // slot before it.
            types[2] = MakeByRefType(typeof(string));
            args[0] = variableName;
            // The caller's current text is copied in before the call; for example, passing an
            // empty string yields whatever text the target left in that parameter, copied back
            // into resultLine below.
            args[2] = resultLine;
            bool result = (bool)m_privateObject.Invoke("VariableGet", types, args);
            variableValue = (PhysicalMeasure.IPhysicalQuantity)args[1];
            // Reassigning from args[2] is what makes changes made by the target visible to the
            // caller.
            resultLine = (string)args[2];
            return result;
        }
        [ShadowingAttribute("VariableSet@2")]
        public virtual bool VariableSet(string variableName, PhysicalMeasure.IPhysicalQuantity variableValue)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            types[1] = typeof(PhysicalMeasure.IPhysicalQuantity);
            args[0] = variableName;
            args[1] = variableValue;
            // Unlike VariableGet, nothing is by-ref here, so the arguments array is not read after
            // the call.
            return (bool)m_privateObject.Invoke("VariableSet", types, args);
        }
        [ShadowingAttribute("FunctionFind@2")]
        public virtual bool FunctionFind(string functionName, out PhysicalCalculator.Identifiers.IFunctionEvaluator functionEvaluator)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(string);
            // The evaluator comes back through args[1]; when the result is false, the value cast
            // into functionEvaluator is whatever the target left in that slot.
            types[1] = MakeByRefType(typeof(PhysicalCalculator.Identifiers.IFunctionEvaluator));
            args[0] = functionName;
            bool result = (bool)m_privateObject.Invoke("FunctionFind", types, args);
            functionEvaluator = (PhysicalCalculator.Identifiers.IFunctionEvaluator)args[1];
            return result;
        }
    }
}
