/*
 * Plus-one button sizes numbered 0 to 3, from small through medium and tall to standard.
 */
using UnityEngine;

public enum AN_PlusBtnSize {

	SIZE_SMALL		= 0, //PlusOneButton.SIZE_SMALL
	SIZE_MEDIUM		= 1, //PlusOneButton.SIZE_MEDIUM 
	SIZE_TALL		= 2, //PlusOneButton.SIZE_TALL
	SIZE_STANDARD	= 3, //PlusOneButton.SIZE_STANDARD
}
