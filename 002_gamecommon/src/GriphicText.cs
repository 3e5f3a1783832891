/*
 * Holds a RectTransform field and declares no methods.
 */
using UnityEngine;

public class GriphicText {

	RectTransform _rectTrasnform;
}
