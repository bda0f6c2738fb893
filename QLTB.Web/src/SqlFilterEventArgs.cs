using System;

namespace QLTB.Web
{
    /// <summary>
    /// Contains data for events raised while building a SQL filter.
    /// </summary>
    public class SqlFilterEventArgs<EntityColumn> : EventArgs {
        
        /// <summary>
        /// The event data is read-only; all three values are fixed when the object is constructed.
        /// </summary>
        private QLTB.Data.SqlFilterBuilder<EntityColumn> filterBuilder;
        private EntityColumn column;
        /// <summary>
        /// Holds the filter text as passed to the constructor, with no conversion or checking.
        /// </summary>
        private string filter;
                
        /// <summary>
        /// Initializes a new instance of the SqlFilterEventArgs class.
        /// </summary>
        /// <param name="builder">A SqlFilterBuilder instance.</param>
        /// <param name="column">The column name.</param>
        /// <param name="filter">The filter string.</param>
        public SqlFilterEventArgs(QLTB.Data.SqlFilterBuilder<EntityColumn> builder, EntityColumn column, string filter)
        {
            this.filterBuilder = builder;
            this.column = column;
            this.filter = filter;
        }


        /// <summary>
        /// The associated Filter Builder.
        /// </summary>
        /// <value>A SqlFilterBuilder instance.</value>
        public QLTB.Data.SqlFilterBuilder<EntityColumn> FilterBuilder
        {
            get { return filterBuilder; }
        }

        /// <summary>
        /// The column used in the filter.
        /// </summary>
        /// <value>A EntityColumn instance.</value>
        public EntityColumn Column
        {
            get { return column; }
        }

        /// <summary>
        /// The filter string.
        /// </summary>
        public string Filter
        {
            get { return filter; }
        }
        
    }

}
