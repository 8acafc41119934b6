// Stand-in for EVP, the Asset Store's vehicle-physics package (not served): it records the steering it is given.
using UnityEngine;

namespace EVP
{
	public class VehicleStandardInput : MonoBehaviour
	{
		public bool tilt;
		public float steerInput;
		public void SetTilt() => tilt = true;
		public void SetSteerInput(float value) => steerInput = value;
	}

	public class VehicleCameraController : MonoBehaviour { public Transform target; }
}
