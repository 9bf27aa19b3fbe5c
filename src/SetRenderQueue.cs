/*
 * Gives this object's renderer, or its particle system's renderer, a fresh copy of the shared
 * material every frame, with the chosen render queue set on it.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Sets the renderQueue of its material to its defined value
/// </summary>
[AddComponentMenu("NGUI/Examples/Set Render Queue")]
public class SetRenderQueue : MonoBehaviour
{
	public int renderQueue;

	Material  mMat;
	Renderer ren;

	void Start ()
	{
		ren = GetComponent<Renderer>();
		if(ren == null){
			ParticleSystem p_system = GetComponent<ParticleSystem>();
			if(p_system != null){
				ren = p_system.GetComponent<Renderer>();
			}
		}
	}

	void Update ()
	{

		if (ren != null)
		{
			Material oldMat = mMat;
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;

			ren.material = mMat;
			// The replaced copy is destroyed each frame so copies do not pile up, and OnDestroy
			// frees the last one.
			if (oldMat != null) Destroy(oldMat);
		}
	}

	void OnDestroy()
	{

		if (mMat != null) Destroy(mMat);
	}
}
