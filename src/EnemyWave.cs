/*
 * Holds one group of enemies for a mini mission and keeps them hidden until the wave is active. It
 * releases them a chunk at a time, either on a timer or whenever an enemy dies. Adding or removing
 * an enemy updates the current mission's kill totals and display, and an empty list marks the wave
 * cleared.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemyWave : MonoBehaviour 
	{
	public List<GameObject> enemyVisibleList;
		public float timeToOpenDoor;
		public bool isActive;
		public bool clearedWave;
		public MiniMission minimission;
		public float timeToAcivateNext;
		public int chunkCount=1;
		public int lastActiveId;
		public int doorID;
		public bool isBossWave=false;
		/// <summary>
		/// The counter starts at 1 and is only raised in this class. The timer path can therefore
		/// activate at most four enemies in all, at counter values 1 to 4.
		/// </summary>
		int MaxEnemiesAtTime=4;
		int currentActiveZombies=1;

	void Awake()
	{
		enemyVisibleList = new List<GameObject>();
		minimission.registerWave(this);
	}


	public void addEnemy(GameObject Enemy)
		{
		enemyVisibleList.Add(Enemy);
		MissionManager.currentMission.TotalEnemiesToKill++;
		
		if(!isActive)
		{

			Enemy.SetActive(false);
		}

		
		
		MissionManager.displayEnemyKill();

		}

	public void removeEnemy(GameObject Enemy)
		{


			// The dead enemy is removed and destroyed after 5 seconds only while more than one
			// enemy is left to kill. Otherwise it stays in the list, and the wave is not marked
			// cleared here.
			if ((MissionManager.currentMission.TotalEnemiesToKill-MissionManager.currentMission.enemyKilled) > 1)
			{
				enemyVisibleList.Remove(Enemy);
				Destroy(Enemy,5);
			}
				
			if(isMissionCleard())
			{
				clearedWave=true;
				minimission.unregisterWave(this);
			}

		MissionManager.currentMission.respawnRemainingEnemies(Enemy);
		
		if(isMissionCleard())
		{
			MissionEndMenuManager.isRevivePlayer = false;
		}
		
		MissionManager.displayEnemyKill();

		AcivateChunkOfZombiesOnDeath();


		}

	void deRegisterWave()
	{
	 minimission.unregisterWave(this);

	}

	public void AcivateChunkOfZombies()
	{
			float chunkcount=chunkCount;


			for(int i=0; i<enemyVisibleList.Count;i++)
			{

					if(chunkcount>0 && !enemyVisibleList[i].activeSelf && currentActiveZombies<=MaxEnemiesAtTime )
					{
						chunkcount--;
						enemyVisibleList[i].SetActive(true);
						currentActiveZombies++;

					}
			}


		if(!isAllAcivated() && currentActiveZombies<=MaxEnemiesAtTime)
		{
			// Reschedules itself after timeToAcivateNext seconds until every enemy is active or
			// the cap is passed.
			Invoke("AcivateChunkOfZombies",timeToAcivateNext);
		}

	}

	void AcivateChunkOfZombiesOnDeath()
	{
		float chunkcount=chunkCount;
		
		
		for(int i=0; i<enemyVisibleList.Count;i++)
		{
			
			// Unlike the timer path, this ignores the cap and flags each controller active before
			// enabling its object.
			if(chunkcount>0 && !enemyVisibleList[i].activeSelf)
			{
				EnemyController enemyController  =enemyVisibleList[i].GetComponent<EnemyController>();
				enemyController.isActive=true;
				chunkcount--;
				enemyVisibleList[i].SetActive(true);
			}
		}

	}

	public bool isAllAcivated()
	{
		if(enemyVisibleList.Count>0)
		{
			bool isAllActive = true;
			for(int i=0; i<enemyVisibleList.Count;i++)
			
			{
			
				if(!enemyVisibleList[i].activeSelf)
				{
					isAllActive=false;
					break;
				}
			
			}
			return isAllActive;
		}
		return true;
	}



		public bool isMissionCleard()
	{
		if(enemyVisibleList.Count>0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	}
