/*
 * Display plays the purchase particle burst and sound effect together.
 */
using UnityEngine;

public class PurchaseEffectDisplayer : MonoBehaviour {
	public ParticleSystem ParticleSystem;
	public SoundEffectPlayer SoundEffectPlayer;

  public void Display() {
		ParticleSystem.Play();
		SoundEffectPlayer.Play();
  }
}
