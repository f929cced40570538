using UnityEngine;



/// <summary>
/// RESULT_OK is -1 and RESULT_CANCELED is 0, so zero means cancelled, not success.
/// </summary>
public enum AdroidActivityResultCodes {


/**
     * Result code returned by Android activity for {@link #setResult(int)} when
     * the activity has finished OK.
     */
	RESULT_OK         	= -1,
	
    /**
     * Result code returned by Android activity for {@link #setResult(int)} when
     * the activity has been canceled.
     */
	RESULT_CANCELED   	= 0,
	
    /**
     * Start of user-defined activity results.
     */
	RESULT_FIRST_USER 	= 1,

}
