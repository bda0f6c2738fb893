using System.ComponentModel;

namespace QLTB.Entities
{
	/// <summary>
	/// Pretty much the sum of all our entity below for the purpose of sharing common behaviors
	/// </summary>
    public interface IEntity
    {
        /// <summary>
        /// The name of the table that our object represents.  We can use this name to 
        /// automatically construct a stored procedure if we so desire.
        /// </summary>
        /// <value>The name of the table that our object represents.</value>
        string TableName { get; }

        /// <summary>
        /// Whether or not the value of the current entity has changed
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        bool IsDirty { get; }

        /// <summary>
        /// Whether or not the entity exists in our underling data store
        /// </summary>
        /// <value>True if the value of this instance is new.</value>
        [Browsable(false)]
        bool IsNew { get; }

        /// <summary>
        /// Whether or not our entity is marked as deleted
        /// </summary>
        /// <value><c>true</c> if this instance is deleted; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        bool IsDeleted { get; }

        /// <summary>
        /// determines if this instance contains all the required fields
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        bool IsValid { get; }
        
        /// <summary>
        /// Let's us know what state we're in
        /// </summary>
        /// <value>The entity state.</value>
        [Browsable(false)]
        EntityState EntityState { get;}

        /// <summary>
        /// Commits the changes made to the entity
        /// </summary>
        /// <example>
        /// <code>
        /// EntityInstance.AcceptChanges();
        /// </code>
        /// </example>
		void AcceptChanges();

        /// <summary>
        /// Marks the entity for deletion
        /// </summary>
        /// <example>
        /// <code>
        /// EntityInstance.MarkToDelete();
        /// </code>
        /// </example>
		void MarkToDelete();

        /// <summary>
        /// Gets or sets the parent collection.
        /// </summary>
        /// <value>The parent collection.</value>
		object ParentCollection { get; set; }

		/// <summary>
		/// Gets the table columns.
		/// </summary>
		/// <value>The table columns.</value>
		string[] TableColumns { get; }

		/// <summary>
		/// Gets or sets the tag.
		/// </summary>
		/// <value>The tag.</value>
		object Tag { get; set; }

		/// <summary>
		/// Occurs when [property changed].
		/// </summary>
		event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region EntityTracking

        /// <summary>
        /// Gets a value indicating whether this instance is entity tracked.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is entity tracked; otherwise, <c>false</c>.
        /// </value>
        bool IsEntityTracked { get; set; }

        /// <summary>
        /// Gets or sets the entity tracking key.
        /// </summary>
        /// <value>The entity tracking key.</value>
        string EntityTrackingKey { get; set; }

        #endregion
    }
}
