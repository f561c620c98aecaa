/*
 * Lightweight metadata elements for generic type parameters and for module, interface and struct
 * types, each reporting a fixed element kind and image index. The three type elements leave
 * cloning details and binary serialization to LiteMetaDataTypeElement and override only the kind
 * and image they report. Every Clone creates a blank instance of its own class and then fills it
 * through CloneDataFrom. For the type parameter, the direction byte is the only field this class
 * adds to the stream after the base data, so ReadData must read in the same order WriteData
 * writes. Constraints are not stored anywhere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using DevExpress.SolriNex.StructuralParser;

namespace DevExpress.SolriNex.StructuralParser
{
    #region Generic
    /// <summary>
    /// Type parameter element that holds a name, a variance direction and an optional activated
    /// type; its constraint methods do nothing and it reports no children.
    /// </summary>
    [Serializable]
    class LiteMetaDataTypeParameterElement : LiteMetaDataElement, ITypeParameter, ITypeParameterModifier
    {
        private string _Name;
        private ITypeReferenceExpression _ActivatedType;
        /// <summary>
        /// Stays Invariant until the Direction setter or ReadData changes it.
        /// </summary>
        private TypeParameterDirection _Direction = TypeParameterDirection.Invariant;

        public LiteMetaDataTypeParameterElement()
        {
        }

        public LiteMetaDataTypeParameterElement(string name)
        {
            _Name = name;
        }

        /// <summary>
        /// Does nothing, so a visitor passed here never sees this element.
        /// </summary>
        protected override void Accept(IElementVisitor visitor)
        {
        }

        /// <summary>
        /// A type parameter has no children here, and this yields null rather than an empty
        /// sequence.
        /// </summary>
        protected override IEnumerable<IElement> GetAllChildren()
        {
            return null;
        }

        protected void SetActivatedType(ITypeReferenceExpression type)
        {
            _ActivatedType = type;
        }

        /// <summary>
        /// A null source returns before base copying. A source of another class gets only the base
        /// data. A type parameter source also gives its name and direction.
        /// </summary>
        protected override void CloneDataFrom(LiteElement source, ElementCloneOptions options)
        {
            if (source == null)
                return;

            base.CloneDataFrom(source, options);

            LiteMetaDataTypeParameterElement otherTypeParameter = source as LiteMetaDataTypeParameterElement;

            if (otherTypeParameter == null)
                return;

            // The activated type is not copied, so a clone of an activated parameter reports
            // IsActivated as false.
            _Name = otherTypeParameter._Name;
            _Direction = otherTypeParameter._Direction;
        }

        public override void ReplaceChild(LiteElement oldElement, LiteElement newElement)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LiteElement Clone(ElementCloneOptions options)
        {
            // A blank instance filled by CloneDataFrom. Options are passed through, though this
            // class copies the same two fields whatever they are.
            LiteMetaDataTypeParameterElement result = new LiteMetaDataTypeParameterElement();
            result.CloneDataFrom(this, options);
            return result;
        }

        public void AddConstraint(LiteTypeParameterConstraintElement constraint)
        {
        }

        public void RemoveConstraint(LiteTypeParameterConstraintElement constraint)
        {
        }

        public override void WriteData(BinaryWriter writer)
        {
            base.WriteData(writer);
            // The enum is narrowed to one byte, and ReadData casts that byte back.
            writer.Write((byte)_Direction);
        }

        public override void ReadData(BinaryReader reader)
        {
            base.ReadData(reader);
            _Direction = (TypeParameterDirection)reader.ReadByte();
        }

        public override string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Always the shared empty collection, whatever AddConstraint was given.
        /// </summary>
        public ITypeParameterConstraintCollection Constraints
        {
            get { return EmptyLiteElements.EmptyITypeParameterConstraintCollection; }
        }

        public bool IsActivated
        {
            get { return _ActivatedType != null; }
        }

        public virtual ITypeReferenceExpression ActivatedType
        {
            get { return _ActivatedType; }
            // The cast uses as, so a reference that is not a LiteTypeReferenceExpression is stored
            // as null and IsActivated becomes false. The explicit interface method below passes
            // the value through uncast.
            set { SetActivatedType(value as LiteTypeReferenceExpression); }
        }

        public override LanguageElementType ElementType
        {
            get { return LanguageElementType.TypeParameter; }
        }

        public override int ImageIndex
        {
            get { return 129; }
        }

        /// <summary>
        /// Read-only view for ITypeParameter callers; the public property below also allows
        /// writing.
        /// </summary>
        TypeParameterDirection ITypeParameter.Direction
        {
            get { return _Direction; }
        }

        public TypeParameterDirection Direction
        {
            get { return _Direction; }
            set { _Direction = value; }
        }

        void ITypeParameterModifier.SetActivatedType(ITypeReferenceExpression type)
        {
            SetActivatedType(type);
        }
    }
    #endregion Generic

    #region Module
    /// <summary>
    /// Module type element; apart from its kind and image it keeps all behaviour of
    /// LiteMetaDataTypeElement.
    /// </summary>
    [Serializable]
    class LiteMetaDataModuleElement : LiteMetaDataTypeElement, IModuleElement
    {
        public LiteMetaDataModuleElement()
            : base()
        { }

        public LiteMetaDataModuleElement(string name)
            : base(name)
        { }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LiteElement Clone(ElementCloneOptions options)
        {
            LiteMetaDataModuleElement result = new LiteMetaDataModuleElement();
            result.CloneDataFrom(this, options);
            return result;
        }

        /// <summary>
        /// Adds nothing to the stream, so a module is stored exactly like its base type element.
        /// </summary>
        public override void WriteData(BinaryWriter writer)
        {
            base.WriteData(writer);
        }

        public override void ReadData(BinaryReader reader)
        {
            base.ReadData(reader);
        }

        public override LanguageElementType ElementType
        {
            get { return LanguageElementType.Module; }
        }

        public override int ImageIndex
        {
            get { return 5; }
        }
    }
    #endregion Module

    #region Interface
    /// <summary>
    /// Interface type element, differing from its base only in kind and image.
    /// </summary>
    [Serializable]
    class LiteMetaDataInterfaceElement : LiteMetaDataTypeElement, IInterfaceElement
    {
        public LiteMetaDataInterfaceElement()
            : base()
        { }

        public LiteMetaDataInterfaceElement(string name)
            : base(name)
        { }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LiteElement Clone(ElementCloneOptions options)
        {
            LiteMetaDataInterfaceElement result = new LiteMetaDataInterfaceElement();
            result.CloneDataFrom(this, options);
            return result;
        }

        /// <summary>
        /// Serialization adds no fields, so the layout matches the base type element.
        /// </summary>
        public override void WriteData(BinaryWriter writer)
        {
            base.WriteData(writer);
        }

        public override void ReadData(BinaryReader reader)
        {
            base.ReadData(reader);
        }

        public override LanguageElementType ElementType
        {
            get { return LanguageElementType.Interface; }
        }

        public override int ImageIndex
        {
            get { return 27; }
        }
    }
    #endregion Interface

    #region Structure
    /// <summary>
    /// Struct type element, differing from its base only in kind and image.
    /// </summary>
    [Serializable]
    class LiteMetaDataStructElement : LiteMetaDataTypeElement, IStructElement
    {
        public LiteMetaDataStructElement()
            : base()
        { }

        public LiteMetaDataStructElement(string name)
            : base(name)
        { }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LiteElement Clone(ElementCloneOptions options)
        {
            LiteMetaDataStructElement result = new LiteMetaDataStructElement();
            result.CloneDataFrom(this, options);
            return result;
        }

        /// <summary>
        /// Like the other type elements, it adds no bytes beyond the base data.
        /// </summary>
        public override void WriteData(BinaryWriter writer)
        {
            base.WriteData(writer);
        }

        public override void ReadData(BinaryReader reader)
        {
            base.ReadData(reader);
        }

        public override LanguageElementType ElementType
        {
            get { return LanguageElementType.Struct; }
        }

        public override int ImageIndex
        {
            get { return 49; }
        }
    }
    #endregion Structure
}
