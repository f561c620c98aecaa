// Stands in for the application framework's wrapper of criteria text written for a type: the
// criteria it parses to.
using System;
using DevExpress.Data.Filtering;

namespace DevExpress.ExpressApp.Filtering {
    public class LocalizedCriteriaWrapper {
        public LocalizedCriteriaWrapper(Type objectType, string criteria) {
            CriteriaOperator = CriteriaOperator.Parse(criteria);
        }
        public CriteriaOperator CriteriaOperator { get; }
        /// <summary>
        /// The criteria language stood in here has no parameters, so there are no values to set.
        /// </summary>
        public void UpdateParametersValues() {
        }
    }
}
