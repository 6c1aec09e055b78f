namespace Foundation.Interfaces
{
    /// <summary>
    /// Selection focus (or chase)
    /// </summary>
    public enum SelectionFocus
    {
        /// <summary>
        /// No focus has been set yet
        /// </summary>
        None,
        /// <summary>
        /// The container has focus and not children
        /// </summary>
        Container,
        /// <summary>
        /// The children are the selection focus and not teh container (room, rack, array)
        /// </summary>
        Children
    }
}
