/*
 * Describes one object member as a column of the filter editor, supplying its caption, type, value
 * editor and, for reference members, child columns so the editor can drill into related objects.
 * Child columns point back at this one through Parent and share its helper and editor factory. The
 * value editor is made lazily: it is first asked of the shared factory using a column model node
 * built by the helper, and only if that yields nothing is a check, date or text editor chosen by
 * member type. The editor is cached and released in Dispose.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.XtraEditors.Repository;
using DevExpress.ExpressApp.Utils;

namespace DevExpress.ExpressApp.Win.Editors {
    public class MemberInfoFilterColumn : FilterColumn {
        IMemberInfo memberInfo;
        IFilterColumnCollectionHelper helper;
        RepositoryEditorsFactory repositoryEditorsFactory;
        FilterColumn parent;
        List<FilterColumn> children;
        string resolvedCaption;
        RepositoryItem resolvedEdit;
        System.Drawing.Image resolvedImage;
        public MemberInfoFilterColumn(IMemberInfo memberInfo, IFilterColumnCollectionHelper helper, RepositoryEditorsFactory repositoryEditorsFactory)
            : this(memberInfo, helper, repositoryEditorsFactory, null) {
        }
        protected MemberInfoFilterColumn(IMemberInfo memberInfo, IFilterColumnCollectionHelper helper, RepositoryEditorsFactory repositoryEditorsFactory, FilterColumn parent) {
            this.memberInfo = memberInfo;
            this.helper = helper;
            this.parent = parent;
            this.repositoryEditorsFactory = repositoryEditorsFactory;
            // The caption is computed once here from the owner type and member name, and
            // ColumnCaption returns it unchanged afterwards.
            resolvedCaption = CaptionHelper.GetFullMemberCaption(this.memberInfo.Owner, this.memberInfo.Name);
        }
        protected IFilterColumnCollectionHelper Helper {
            get { return helper; }
        }
        protected RepositoryEditorsFactory RepositoryEditorsFactory {
            get { return repositoryEditorsFactory; }
        }
        protected IMemberInfo MemberInfo {
            get { return memberInfo; }
        }
        public override void SetImage(System.Drawing.Image image) {
            resolvedImage = image;
        }
        public override FilterColumn Parent {
            get {
                return parent;
            }
        }
        public override bool HasChildren {
            get {
                // Class and interface members are expandable; value types such as int or DateTime
                // are not.
                return MemberInfo.MemberType.IsClass || MemberInfo.MemberType.IsInterface;
            }
        }
        public override List<FilterColumn> Children {
            get {
                if (children == null) {
                    children = new List<FilterColumn>();
                }
                // Every read clears and refills the same list with new column objects taken from
                // the display members of the member's type, so two reads return one list holding
                // different column instances.
                children.Clear(); 
                foreach (IMemberInfo mi in MemberInfoFilterColumnCollection.GetDisplayMembers(MemberInfo.MemberTypeInfo)) {
                    children.Add(new MemberInfoFilterColumn(mi, Helper, RepositoryEditorsFactory, this));
                }
                return children;
            }
        }
        public override bool IsAggregate {
            get { return MemberInfo.IsAggregated; }
        }
        public override bool IsList {
            get { return MemberInfo.IsList; }
        }
        protected virtual RepositoryItem CreateRepository() {
            // A factory-made editor is returned as is, without the Enter handler attached below.
            RepositoryItem resolvedItem = CreateResolvedRepositoryItem();
            if (resolvedItem != null) {
                return resolvedItem;
            }
            RepositoryItem item;
            // Nullable forms map to the same editors as their plain types, so bool? gets a check
            // box and DateTime? a date editor; every other type, numbers and enums included, gets
            // a text box.
            if (memberInfo.MemberType == typeof(Boolean) || memberInfo.MemberType == typeof(Boolean?)) {
                item = new RepositoryItemCheckEdit();
            }
            else if (memberInfo.MemberType == typeof(DateTime) || memberInfo.MemberType == typeof(DateTime?)) {
                item = new RepositoryItemDateEdit();
            }
            else {
                item = new RepositoryItemTextEdit();
            }
            // On each entry into the editor its ReadOnly flag is turned off, so a value can still
            // be typed.
            item.Enter += new EventHandler(ColumnEditor_Enter);
            return item;
        }

        private RepositoryItem CreateResolvedRepositoryItem() {
            // Aggregated and list members get no factory editor and fall back to the type-based
            // choice in CreateRepository.
            if (IsAggregate || IsList) return null;
            IModelColumn columnInfo = helper.CreateColumnInfoNode(memberInfo);
            // The false argument asks for no protected-content editor, and the owner's type is
            // passed as the object type.
            RepositoryItem result = repositoryEditorsFactory.CreateRepositoryItem(false, columnInfo, memberInfo.Owner.Type);
            if (result != null) {
                // All buttons of a button editor are made visible and the item is forced editable,
                // so it can be used to enter filter values.
                if (result is RepositoryItemButtonEdit) {
                    ShowButtons((RepositoryItemButtonEdit)result);
                }
                result.ReadOnly = false;
            }
            return result;
        }
        public override void Dispose() {
            // Only the cached editor is released here; the image set through SetImage is left to
            // its supplier.
            base.Dispose();
            if (resolvedEdit != null) {
                resolvedEdit.Dispose();
                resolvedEdit = null;
            }
        }
        #region implemented abstract methods
        public override DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass ClauseClass {
            get {
                // Only string columns get the string clause set; every other type uses the generic
                // operators.
                if (ColumnType == typeof(string)) {
                    return DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.String;
                }
                return DevExpress.Data.Filtering.Helpers.FilterColumnClauseClass.Generic;
            }
        }
        public override string ColumnCaption {
            get { return resolvedCaption; }
        }
        public override RepositoryItem ColumnEditor {
            get {
                if (resolvedEdit == null) {
                    // Built on first read and reused until Dispose clears it.
                    resolvedEdit = CreateRepository();
                }
                return resolvedEdit;
            }
        }
        public override Type ColumnType {
            get { return memberInfo.MemberType; }
        }
        public override string FieldName {
            get { return memberInfo.Name; }
        }
        public override System.Drawing.Image Image {
            get { return resolvedImage; }
        }
        #endregion
        private void ShowButtons(RepositoryItemButtonEdit buttonEdit) {
            foreach (DevExpress.XtraEditors.Controls.EditorButton button in buttonEdit.Buttons) {
                button.Visible = true;
            }
        }
        private void ColumnEditor_Enter(object sender, EventArgs e) {
            DevExpress.XtraEditors.BaseEdit edit = sender as DevExpress.XtraEditors.BaseEdit;
            if (edit != null && edit.Properties != null) {
                edit.Properties.ReadOnly = false;
            }
        }
    }
}
