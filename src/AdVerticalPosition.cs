    /*
     * Vertical positions.
     */
    public enum AdVerticalPosition
    {
        /// <summary>
        /// The first member, CENTER_VERTICAL, is the default value.
        /// </summary>
        CENTER_VERTICAL, // Center vertical.
        TOP, // Top.
        BOTTOM, // Bottom.
    }
