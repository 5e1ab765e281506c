    /*
     * Horizontal positions.
     */
    public enum AdHorizontalPosition
    {
        /// <summary>
        /// The first member, CENTER_HORIZONTAL, is the default value.
        /// </summary>
        CENTER_HORIZONTAL, // Center horizontal.
        LEFT, // Left.
        RIGHT, // Right.
    }
