/*
 * Fades ragdoll meshes out. Two seconds after the object is enabled, each renderer's first slots
 * get fresh copies of the listed materials at the current alpha. After that, every physics step
 * lowers alpha on all of each renderer's materials.
 */
using UnityEngine;

public class RagdollDisappearnce : MonoBehaviour {
	public SkinnedMeshRenderer[] meshRenderes;
	public Material[] materilasList;
	private bool enableDisappearnce;
	private Material[] MeshMaterialsList;
	private float alpha =1;
	private float speed=.35f;
	private void OnEnable()
	{
		alpha = 1;
		Invoke("activate",2f);
	}

	private void activate()
	{
		for (int j =0;j<meshRenderes.Length;j++)
		{
			// Each renderer needs at least as many material slots as materilasList has entries,
			// because slot i takes a copy of entry i.
			MeshMaterialsList = meshRenderes[j].materials;
			for (int i =0;i<materilasList.Length;i++)
			{
				
				Material mat = Instantiate(materilasList[i]);
				MeshMaterialsList[i]= mat;
				MeshMaterialsList[i].color = new Color(MeshMaterialsList[i].color.r,MeshMaterialsList[i].color.g,
				                                   MeshMaterialsList[i].color.b,alpha);
				
			}
			meshRenderes[j].materials = MeshMaterialsList;
		}
		enableDisappearnce = true;
	}
	void FixedUpdate () {
		if (enableDisappearnce)
		{
			// At 0.35 per second, alpha falls from 1 to 0 in about 2.9 seconds. It is not clamped
			// and keeps falling below zero.
			alpha -=  speed * Time.deltaTime;
			for (int j =0;j<meshRenderes.Length;j++)
			{
			// Each renderer fades its own materials.
			MeshMaterialsList = meshRenderes[j].materials;
			for (int i =0;i<MeshMaterialsList.Length;i++)
			{
				MeshMaterialsList[i].color = new Color(MeshMaterialsList[i].color.r,MeshMaterialsList[i].color.g,
				               MeshMaterialsList[i].color.b,alpha);
			}
		}
		}
	}

}
