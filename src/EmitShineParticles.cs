/*
 * Singleton that switches its particle emitter on, plays its audio, and switches emission off
 * again two seconds later.
 */
using UnityEngine;

public class EmitShineParticles : MonoBehaviour {

	static EmitShineParticles instance;

	static public EmitShineParticles Instance
	{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType<EmitShineParticles>();
			}
			return instance;
		}
		set{instance=value;}
	}
	// Use this for initialization
	void Start () {
	
		instance = this;
	}
	
	public void EmitTheParticles()
	{
		this.GetComponent<ParticleEmitter> ().emit = true;
		this.GetComponent<AudioSource> ().Play ();
		// Invoke names the method as a string, so renaming StopEmittingParticles silently breaks
		// this call.
		Invoke ("StopEmittingParticles", 2);
	}

	void StopEmittingParticles()
	{
		this.GetComponent<ParticleEmitter> ().emit = false;
	}
}
