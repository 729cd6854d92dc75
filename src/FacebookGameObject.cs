/*
 * MonoBehaviour whose Start and Update bodies are empty, so it does nothing.
 */
using UnityEngine;

public class FacebookGameObject : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
}
