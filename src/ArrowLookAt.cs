using UnityEngine;

/// <summary>
/// The guide arrow. It faces the checkpoint that i names; parkingPoint and parkingpractice advance
/// i as each one is reached.
/// </summary>
public class ArrowLookAt : MonoBehaviour {

	public static int i;

	public Transform[] points;

	void Start () {
		i = 0;
	}

	void Update () {
		if (i < points.Length) {
			transform.LookAt(points[i]);
		}
	}
}
