/*
 * Sets a particle system renderer's sorting layer from the first flag that is set, falling back to
 * the on-scene layer; Awake also starts one specifically named system that isn't set to play on
 * awake.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleSortLayer : MonoBehaviour {

    public bool isParticleBehindBackground;
    public bool isParticleOnBackground;
    public bool isParticleOnObject;
    public bool isParticleOnUI;

	void Awake () 
	{
		if (!GetComponent<ParticleSystem> ().playOnAwake) 
		{			
			if (GetComponent<ParticleSystem> ().transform.name == "Particle SystemLVL_1 1") 
			{
				GetComponent<ParticleSystem> ().playOnAwake = true;
				GetComponent<ParticleSystem> ().Play ();
			}
		}
	}


	void Start () 
	{

		// If several flags are set, the earliest one in this chain wins.
		if (isParticleBehindBackground && GetComponent<ParticleSystem> ()) 
		{
			GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "BehindBackground";
		}
		else if(isParticleOnBackground && GetComponent<ParticleSystem> ())
		{
			GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "Background";
		}
		else if (isParticleOnObject && GetComponent<ParticleSystem> ())
		{
			GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "ParticlesOnScene";
		}
		else if(isParticleOnUI && GetComponent<ParticleSystem>())
		{
			GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "UI";
		}
		else if(GetComponent<ParticleSystem>())
		{
			// With no flag set, the on-object flag is turned on to match the layer applied.
			isParticleOnObject = true;
			GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingLayerName = "ParticlesOnScene";
		}

	}

}
