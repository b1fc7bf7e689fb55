/*
 * Lets tests reach the name-table types: the fields of PhysicalQuantityFunctionParam, the
 * INametableItem, IFunctionEvaluator and IFunctionCommandsEvaluator interfaces, and the
 * NametableItem and NamedSystem classes. Each wrapper resolves its target type once, in a static
 * constructor, and forwards every member by name to the wrapped PrivateObject. Properties go
 * either through GetField/SetField or by invoking their get_ and set_ accessor methods. The
 * interface wrappers repeat the members of every interface they implement, and each of those
 * members makes its own reflective call. NamedSystem_Accessor derives from NametableItem_Accessor
 * and hides the static type with `new`, so its own static helpers resolve NamedSystem.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using PhysicalCalculator.Identifiers;
using System;
using System.Collections.Generic;
using System.IO;

namespace PhysicalCalculator.Identifiers
{
    [Shadowing("PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam")]
    public class PhysicalQuantityFunctionParam_Accessor : BaseShadow
    {
        /// <summary>
        /// Set once by the static constructor and shared by ShadowedType and AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;

        static PhysicalQuantityFunctionParam_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.PhysicalQuantityFunctionParam");
        }

        public PhysicalQuantityFunctionParam_Accessor(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static PhysicalQuantityFunctionParam_Accessor AttachShadow(object realObject)
        {
            return new PhysicalQuantityFunctionParam_Accessor(new PrivateObject(realObject, m_privateType));
        }

        /// <summary>
        /// Name and Unit read and write fields directly with GetField and SetField rather than
        /// calling accessor methods, so they match members declared as fields on the real type.
        /// </summary>
        [Shadowing("Name")]
        public string Name
        {
            get
            {
                return (string)m_privateObject.GetField("Name");
            }
            set
            {
                m_privateObject.SetField("Name", value);
            }
        }

        [Shadowing("Unit")]
        public PhysicalMeasure.IPhysicalUnit Unit
        {
            get
            {
                // The value comes back as object and is cast to IPhysicalUnit; a null field gives
                // null.
                return (PhysicalMeasure.IPhysicalUnit)m_privateObject.GetField("Unit");
            }
            set
            {
                m_privateObject.SetField("Unit", value);
            }
        }
    }

    /// <summary>
    /// Wraps any object through the INametableItem interface type, so a test can call the three
    /// interface members without knowing the concrete class.
    /// </summary>
    public class INametableItem_Impl : BaseShadow, INametableItem_Accessor
    {
        protected static PrivateType m_privateType;

        static INametableItem_Impl()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.INametableItem");
        }

        public INametableItem_Impl(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static INametableItem_Impl AttachShadow(object realObject)
        {
            return new INametableItem_Impl(new PrivateObject(realObject, m_privateType));
        }

        [Shadowing("Identifierkind")]
        public virtual IdentifierKind Identifierkind
        {
            [Shadowing("get_Identifierkind@0")]
            get
            {
                // Empty Type and argument arrays select the parameterless get_Identifierkind
                // accessor; the property getter is invoked as an ordinary method.
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                return (IdentifierKind)m_privateObject.Invoke("get_Identifierkind", argumentTypes, args);
            }
        }

        [Shadowing("ToListString@1")]
        public virtual string ToListString(string name)
        {
            Type[] argumentTypes = { typeof(string) };
            object[] args = { name };
            // The result is cast straight to string, so the wrapped method's text is returned
            // unchanged.
            return (string)m_privateObject.Invoke("ToListString", argumentTypes, args);
        }

        [Shadowing("WriteToTextFile@2")]
        public virtual void WriteToTextFile(string name, StreamWriter file)
        {
            // The StreamWriter is handed through as is, so any output lands in the caller's file;
            // opening and closing it is left to the caller.
            Type[] argumentTypes = { typeof(string), typeof(StreamWriter) };
            object[] args = { name, file };
            m_privateObject.Invoke("WriteToTextFile", argumentTypes, args);
        }
    }

    /// <summary>
    /// Wraps an object through IFunctionEvaluator and exposes the INametableItem members as well.
    /// </summary>
    public class IFunctionEvaluator_Impl : BaseShadow, IFunctionEvaluator_Accessor, INametableItem_Accessor
    {
        protected static PrivateType m_privateType;

        static IFunctionEvaluator_Impl()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.IFunctionEvaluator");
        }

        public IFunctionEvaluator_Impl(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static IFunctionEvaluator_Impl AttachShadow(object realObject)
        {
            return new IFunctionEvaluator_Impl(new PrivateObject(realObject, m_privateType));
        }

        [Shadowing("Parameterlist")]
        public virtual List<PhysicalQuantityFunctionParam> Parameterlist
        {
            [Shadowing("get_Parameterlist@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                // Items in the returned list are the real PhysicalQuantityFunctionParam type, so
                // PhysicalQuantityFunctionParam_Accessor.AttachShadow is needed to reach their
                // Name and Unit fields.
                return (List<PhysicalQuantityFunctionParam>)m_privateObject.Invoke("get_Parameterlist", argumentTypes, args);
            }
        }

        [Shadowing("ParameterlistStr@0")]
        public virtual string ParameterlistStr()
        {
            Type[] argumentTypes = new Type[0];
            object[] args = new object[0];
            return (string)m_privateObject.Invoke("ParameterlistStr", argumentTypes, args);
        }

        [Shadowing("ParamListAdd@1")]
        public virtual void ParamListAdd(PhysicalQuantityFunctionParam parameter)
        {
            Type[] argumentTypes = { typeof(PhysicalQuantityFunctionParam) };
            object[] args = { parameter };
            // Passes the real parameter type, not its accessor, because the Type array names
            // PhysicalQuantityFunctionParam.
            m_privateObject.Invoke("ParamListAdd", argumentTypes, args);
        }

        [Shadowing("Evaluate@4")]
        public virtual bool Evaluate(PhysicalCalculator.Identifiers.CalculatorEnvironment localContext, List<PhysicalMeasure.IPhysicalQuantity> parameterlist, out PhysicalMeasure.IPhysicalQuantity functionResult, ref string resultLine)
        {
            Type[] argumentTypes = { typeof(PhysicalCalculator.Identifiers.CalculatorEnvironment), typeof(List<PhysicalMeasure.IPhysicalQuantity>), typeof(PhysicalMeasure.IPhysicalQuantity).MakeByRefType(), typeof(string).MakeByRefType() };
            // functionResult is out, so its slot starts null, and resultLine is ref, so it goes in
            // with its current value; after the call slots 2 and 3 are copied back into the
            // caller's variables.
            object[] args = { localContext, parameterlist, null, resultLine };
            bool returnValue = (bool)m_privateObject.Invoke("Evaluate", argumentTypes, args);
            functionResult = (PhysicalMeasure.IPhysicalQuantity)args[2];
            resultLine = (string)args[3];
            return returnValue;
        }

        /// <summary>
        /// Invokes the same accessor as INametableItem_Impl.Identifierkind, because this wrapper
        /// implements that interface as well.
        /// </summary>
        public virtual IdentifierKind Identifierkind
        {
            [Shadowing("get_Identifierkind@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                return (IdentifierKind)m_privateObject.Invoke("get_Identifierkind", argumentTypes, args);
            }
        }

        [Shadowing("ToListString@1")]
        public virtual string ToListString(string name)
        {
            Type[] argumentTypes = { typeof(string) };
            object[] args = { name };
            return (string)m_privateObject.Invoke("ToListString", argumentTypes, args);
        }

        [Shadowing("WriteToTextFile@2")]
        public virtual void WriteToTextFile(string name, StreamWriter file)
        {
            Type[] argumentTypes = { typeof(string), typeof(StreamWriter) };
            object[] args = { name, file };
            m_privateObject.Invoke("WriteToTextFile", argumentTypes, args);
        }
    }

    /// <summary>
    /// Wraps an object through IFunctionCommandsEvaluator and combines the parameter-list,
    /// evaluation, name-table and Commands members in one class.
    /// </summary>
    public class IFunctionCommandsEvaluator_Impl : BaseShadow, IFunctionCommandsEvaluator_Accessor, IFunctionEvaluator_Accessor, INametableItem_Accessor, ICommands_Accessor
    {
        protected static PrivateType m_privateType;

        static IFunctionCommandsEvaluator_Impl()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.IFunctionCommandsEvaluator");
        }

        public IFunctionCommandsEvaluator_Impl(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static IFunctionCommandsEvaluator_Impl AttachShadow(object realObject)
        {
            return new IFunctionCommandsEvaluator_Impl(new PrivateObject(realObject, m_privateType));
        }

        public virtual List<PhysicalQuantityFunctionParam> Parameterlist
        {
            [Shadowing("get_Parameterlist@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                // Invokes the accessor on the wrapped instance, so the result is whatever list
                // that object returns.
                return (List<PhysicalQuantityFunctionParam>)m_privateObject.Invoke("get_Parameterlist", argumentTypes, args);
            }
        }

        [Shadowing("ParameterlistStr@0")]
        public virtual string ParameterlistStr()
        {
            Type[] argumentTypes = new Type[0];
            object[] args = new object[0];
            return (string)m_privateObject.Invoke("ParameterlistStr", argumentTypes, args);
        }

        [Shadowing("ParamListAdd@1")]
        public virtual void ParamListAdd(PhysicalQuantityFunctionParam parameter)
        {
            Type[] argumentTypes = { typeof(PhysicalQuantityFunctionParam) };
            object[] args = { parameter };
            m_privateObject.Invoke("ParamListAdd", argumentTypes, args);
        }

        [Shadowing("Evaluate@4")]
        public virtual bool Evaluate(PhysicalCalculator.Identifiers.CalculatorEnvironment localContext, List<PhysicalMeasure.IPhysicalQuantity> parameterlist, out PhysicalMeasure.IPhysicalQuantity functionResult, ref string resultLine)
        {
            Type[] argumentTypes = { typeof(PhysicalCalculator.Identifiers.CalculatorEnvironment), typeof(List<PhysicalMeasure.IPhysicalQuantity>), typeof(PhysicalMeasure.IPhysicalQuantity).MakeByRefType(), typeof(string).MakeByRefType() };
            object[] args = { localContext, parameterlist, null, resultLine };
            // Follows the same argument layout as IFunctionEvaluator_Impl.Evaluate: slot 2 is the
            // out result and slot 3 is the ref result line.
            bool returnValue = (bool)m_privateObject.Invoke("Evaluate", argumentTypes, args);
            functionResult = (PhysicalMeasure.IPhysicalQuantity)args[2];
            resultLine = (string)args[3];
            return returnValue;
        }

        public virtual IdentifierKind Identifierkind
        {
            [Shadowing("get_Identifierkind@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                return (IdentifierKind)m_privateObject.Invoke("get_Identifierkind", argumentTypes, args);
            }
        }

        [Shadowing("ToListString@1")]
        public virtual string ToListString(string name)
        {
            Type[] argumentTypes = { typeof(string) };
            object[] args = { name };
            return (string)m_privateObject.Invoke("ToListString", argumentTypes, args);
        }

        [Shadowing("WriteToTextFile@2")]
        public virtual void WriteToTextFile(string name, StreamWriter file)
        {
            Type[] argumentTypes = { typeof(string), typeof(StreamWriter) };
            object[] args = { name, file };
            m_privateObject.Invoke("WriteToTextFile", argumentTypes, args);
        }

        /// <summary>
        /// Commands reads and writes through the get_Commands and set_Commands accessor methods,
        /// and the setter passes the list object itself to the wrapped instance.
        /// </summary>
        public virtual List<string> Commands
        {
            [Shadowing("get_Commands@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                return (List<string>)m_privateObject.Invoke("get_Commands", argumentTypes, args);
            }
            [Shadowing("set_Commands@1")]
            set
            {
                Type[] argumentTypes = { typeof(List<string>) };
                object[] args = { value };
                m_privateObject.Invoke("set_Commands", argumentTypes, args);
            }
        }
    }

    /// <summary>
    /// Base wrapper for NametableItem. Identifierkind and ToListString are virtual so
    /// NamedSystem_Accessor can override them; WriteToTextFile is not virtual and is inherited as
    /// is.
    /// </summary>
    [Shadowing("PhysicalCalculator.Identifiers.NametableItem")]
    public class NametableItem_Accessor : BaseShadow, INametableItem_Accessor
    {
        protected static PrivateType m_privateType;

        static NametableItem_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.NametableItem");
        }

        public NametableItem_Accessor(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static NametableItem_Accessor AttachShadow(object realObject)
        {
            return new NametableItem_Accessor(new PrivateObject(realObject, m_privateType));
        }

        [Shadowing("Identifierkind")]
        public virtual IdentifierKind Identifierkind
        {
            [Shadowing("get_Identifierkind@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                // Invokes get_Identifierkind by name on whatever instance this wrapper holds.
                return (IdentifierKind)m_privateObject.Invoke("get_Identifierkind", argumentTypes, args);
            }
        }

        [Shadowing("ToListString@1")]
        public virtual string ToListString(string name)
        {
            Type[] argumentTypes = { typeof(string) };
            object[] args = { name };
            return (string)m_privateObject.Invoke("ToListString", argumentTypes, args);
        }

        [Shadowing("WriteToTextFile@2")]
        public void WriteToTextFile(string name, StreamWriter file)
        {
            Type[] argumentTypes = { typeof(string), typeof(StreamWriter) };
            object[] args = { name, file };
            // Not virtual, so NamedSystem_Accessor inherits this member and invokes
            // WriteToTextFile by name on its own wrapped object.
            m_privateObject.Invoke("WriteToTextFile", argumentTypes, args);
        }
    }

    [Shadowing("PhysicalCalculator.Identifiers.NamedSystem")]
    public class NamedSystem_Accessor : NametableItem_Accessor
    {
        /// <summary>
        /// `new` hides the base field, so ShadowedType and AttachShadow in this class use
        /// NamedSystem's PrivateType while the base class keeps NametableItem's.
        /// </summary>
        protected static new PrivateType m_privateType;

        static NamedSystem_Accessor()
        {
            m_privateType = new PrivateType("PhysCalc, Version=1.0.5060.43064, Culture=neutral, PublicKeyToken=null", "PhysicalCalculator.Identifiers.NamedSystem");
        }

        public NamedSystem_Accessor(PrivateObject privObj)
            : base(privObj)
        {
        }

        public static new PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Builds the PrivateObject with the NamedSystem type; calling the base AttachShadow
        /// instead would return a NametableItem_Accessor typed as NametableItem.
        /// </summary>
        public static new NamedSystem_Accessor AttachShadow(object realObject)
        {
            return new NamedSystem_Accessor(new PrivateObject(realObject, m_privateType));
        }

        [Shadowing("Identifierkind")]
        public override IdentifierKind Identifierkind
        {
            [Shadowing("get_Identifierkind@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] args = new object[0];
                // Makes the same reflective call as the base getter on the wrapped PrivateObject.
                return (IdentifierKind)m_privateObject.Invoke("get_Identifierkind", argumentTypes, args);
            }
        }

        [Shadowing("ToListString@1")]
        public override string ToListString(string name)
        {
            Type[] argumentTypes = { typeof(string) };
            object[] args = { name };
            return (string)m_privateObject.Invoke("ToListString", argumentTypes, args);
        }

        [Shadowing("UnitSystem")]
        public PhysicalMeasure.IUnitSystem UnitSystem
        {
            get
            {
                // UnitSystem is read and written as a field, like Name and Unit on
                // PhysicalQuantityFunctionParam_Accessor, and the value is cast to IUnitSystem.
                return (PhysicalMeasure.IUnitSystem)m_privateObject.GetField("UnitSystem");
            }
            set
            {
                m_privateObject.SetField("UnitSystem", value);
            }
        }
    }
}
