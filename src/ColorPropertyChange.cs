/*
 * Cycles a named color property on this renderer's shared material through colorValues. It blends
 * each color into the next over time seconds and wraps from the last entry back to the first.
 */
using UnityEngine;

public class ColorPropertyChange : MonoBehaviour {

	public string propertyName;
    public Color[] colorValues;
	public float time = 2f;

	private int currentIndex = 0;
	private int nextIndex = 0;
	private float timer = 0f;

	void Start()
    {
        if (colorValues == null || colorValues.Length < 2)
        {
            Debug.Log("Need to setup colorValues array in inspector");
        }
        // With three colors, currentIndex 0 gives nextIndex 1, and index 2 wraps to 0.
        nextIndex = (currentIndex + 1) % colorValues.Length;
	}
	
	void Update () {
		timer += Time.deltaTime;

		if (timer > time)
        {
            currentIndex = (currentIndex + 1) % colorValues.Length;
            nextIndex = (currentIndex + 1) % colorValues.Length;
            timer = 0f;
		}

        // For example, with time 2 and timer 0.5 the color is 25% of the way to the next entry.
        Color targetValue = Color.Lerp(colorValues[currentIndex], colorValues[nextIndex], timer / time);
        // Because sharedMaterial is changed, every renderer using that material shows the new
        // color.
        GetComponent<Renderer>().sharedMaterial.SetColor(propertyName, targetValue);
	}
}
