    /*
     * Type of ads.
     */
    public enum AdSize
    {
        /// <summary>
        /// The sizes are in density-independent pixels, not screen pixels.
        /// </summary>
        BANNER, // Mobile high-performance banner (320x50 dp).
        IAB_MRECT, // IAB MRect banner (300x250 dp).
        IAB_BANNER, // IAB full-size banner (468x60 dp).
        IAB_LEADERBOARD, // IAB Leaderboard banner (728x90 dp).
        SMART_BANNER // Adaptive smart banner.
    }
