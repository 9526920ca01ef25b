/*
 * Cycles a named float property on this renderer's shared material through floatValues. It blends
 * each value into the next over time seconds and wraps back to the first.
 */
using UnityEngine;

public class FloatPropertyChange : MonoBehaviour {

	public string propertyName;
	public float[] floatValues;
	public float time = 2f;

	private int currentIndex = 0;
	private int nextIndex = 0;
	private float timer = 0f;

	void Start()
    {
        if (floatValues == null || floatValues.Length<2)
        {
            Debug.Log("Need to setup floatValues array in inspector");
        }
        nextIndex = (currentIndex + 1) % floatValues.Length;
	}
	
	void Update () {
		timer += Time.deltaTime;

		if (timer > time)
        {
            currentIndex = (currentIndex + 1) % floatValues.Length;
            nextIndex = (currentIndex + 1) % floatValues.Length;
            timer = 0f;
		}

		// For example, with values 0 and 1, time 2 and timer 1.5, the value is 0.75.
		float value = Mathf.Lerp(floatValues[currentIndex], floatValues[nextIndex], timer/time);
		// Every renderer sharing this material receives the value.
		GetComponent<Renderer>().sharedMaterial.SetFloat(propertyName, value);
	}
}
