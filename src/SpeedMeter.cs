/*
 * Shows the stored bus speed as a whole number and derives a needle angle from it.
 */
using UnityEngine;
using UnityEngine.UI;
public class SpeedMeter : MonoBehaviour {
    private float BusSpeed;
    private float maxSpeed = 100.0f;
    private float minSpeed = 0f;
    private float minangle =  75;
    private float maxAngle = -160;
    private float finalAngle;
    public Text busSpeedText;

    void Start () {

    }

    void Update() {
        // The stored value is multiplied by 3 and made positive. For example, 50 gives a needle
        // angle of (50/100) × -160 × 0.5 = -40.
        BusSpeed = PlayerPrefs.GetFloat("BusSpeed") * 3;
        if (BusSpeed < 0)
        {
            BusSpeed *= -1;
        }
        busSpeedText.text = ((int)BusSpeed) + "";
        finalAngle = (BusSpeed / maxSpeed) * maxAngle * 0.5f;
    }
}
