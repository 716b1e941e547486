/*
 * A component whose Start and Update are empty, so it has no effect.
 */
using UnityEngine;

public class ScoreUpdate : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
