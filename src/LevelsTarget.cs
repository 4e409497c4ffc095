using UnityEngine;
using System.Collections.Generic;

public class LevelsTarget : MonoBehaviour {
	public List<EnemyEnums.Name> randomenemyList;


	

	void Start () {
		
	}
}
