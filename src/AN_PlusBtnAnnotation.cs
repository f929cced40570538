/*
 * Annotation styles for a plus-one button, numbered 0 to 2: none, bubble or inline.
 */
using UnityEngine;


public enum AN_PlusBtnAnnotation {
	
	ANNOTATION_NONE		= 0, //PlusOneButton.ANNOTATION_NONE
	ANNOTATION_BUBBLE	= 1, //PlusOneButton.ANNOTATION_BUBBLE
	ANNOTATION_INLINE	= 2, //PlusOneButton.ANNOTATION_INLINE 
}
