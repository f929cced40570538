/*
 * Picks the image encoding for camera output: JPG or PNG.
 */
using UnityEngine;

public enum AndroidCameraImageFormat {

	JPG,
	PNG

}
