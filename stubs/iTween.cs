// Stand-in for the iTween tween library: each tween ends at once, at the place or scale it would reach.
using System.Collections;
using UnityEngine;

public class iTween {
	/** Pairs the arguments as key, value, key, value... */
	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Vector3 position = (Vector3)args["position"];
		if(args.ContainsKey("islocal") && (bool)args["islocal"])
		{
			target.transform.localPosition = position;
		}
		else
		{
			target.transform.position = position;
		}
	}

	/** The tween runs from the given scale back to the object's own, so at its end the scale is as it was. */
	public static void ScaleFrom(GameObject target, Hashtable args) {
	}
}
