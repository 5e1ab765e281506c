// Responsible for defining the enumaration of a users month.

	/*
     * Months.
     */
	public enum AdMonth
	{
		/// <summary>
		/// Values count from 0, so JANUARY is 0 and DECEMBER is 11.
		/// </summary>
		JANUARY = 0,
        FEBRUARY,
        MARCH,
        APRIL,
        MAY,
        JUNE,
        JULY,
        AUGUST,
        SEPTEMBER,
        OCTOBER,
        NOVEMBER,
        DECEMBER,
    }
