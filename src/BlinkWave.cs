/*
 * Hides the optional container at start. Each time the object is enabled, it starts a looping
 * local-scale tween on every layer that grows x and y by LayersOffest and ignores time scale.
 */
using UnityEngine;

public class BlinkWave : MonoBehaviour {
	public GameObject[] Layers;
	public GameObject Container;
	public int LayersOffest = 50;
	public float time =1;
	void Start()
	{
		
		if (Container)
		{
			Container.SetActive(false);
		}
	}
	void OnEnable()
	{
		scaleUp();
	}
	
	public void scaleUp()
	{
		for (int i =0;i< Layers.Length;i++)
		{
			iTween.ScaleTo(Layers[i], iTween.Hash("x", Layers[i].transform.localScale.x+ LayersOffest, "y", Layers[i].transform.localScale.y + LayersOffest, "time", time, "delay", 0.5f,"looptype",iTween.LoopType.loop,"islocal",true,"ignoretimescale",true));
			
		}
	}
}
