// Stand-in for the NGUI widgets the scripts read and write: components that hold their values.
// Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class TweenPosition : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;
}
