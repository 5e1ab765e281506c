    /*
     * Banner orientations.
     */
    public enum AdOrientation
    {
        /// <summary>
        /// The first member, HORIZONTAL, is the default value.
        /// </summary>
        HORIZONTAL, // Horizontal banner.
        VERTICAL, // Vertical banner.
    }
