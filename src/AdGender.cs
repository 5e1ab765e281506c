// Responsible for defining the enumaration of a users gender.

	/*
     * Android User genders.
     */
	public enum AdGender
	{
		/// <summary>
		/// UNKNOWN is pinned to 0, so it is the default value for an unset field.
		/// </summary>
		UNKNOWN = 0,
        MALE,
        FEMALE,
    }
