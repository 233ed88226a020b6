/*
 * Serializable record pairing a GameObject with a transform property, direction and a -10 to 10
 * multiplier.
 */
using UnityEngine;

[System.Serializable]
public class ObjectCustom{
	 public GameObject MainObject;
	 public TransformProperty transformPropery;
	 public Direction direction;
	[Range(-10,10)]
	 public float Multiply;
}
