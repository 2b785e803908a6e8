// Stand-in for the car-physics plug-in: no physics. The host sets speed as the driven speed.
using UnityEngine;

public class RCC_Settings
{
	static RCC_Settings instance;

	public static RCC_Settings Instance => instance ??= new RCC_Settings();

	public bool useAccelerometerForSteering;
	public bool useSteeringWheelForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float speed;
}

/// <summary>The follow camera; the scripts only switch it on and off.</summary>
public class RCC_Camera : MonoBehaviour
{
}
