/*
 * Active only when App.Instance.debug is set; each frame it turns to the negated world angle.
 */
using UnityEngine;

public class Test_BallRotation : MonoBehaviour
{
    private Model_Ball ball;
    private void Awake()
    {
        gameObject.SetActive(App.Instance.debug);
    }

    private void Update()
    {
        if (ball == null)
        {
            ball = Model_Ball.Instance;
        }
        transform.localEulerAngles = new Vector3(0, -GameManager.Instance.worldDegree);
    }
}
