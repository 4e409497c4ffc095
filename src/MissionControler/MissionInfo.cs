/*
 * Holds the settings for one mission: rewards, cost, time limit, difficulty, enemy fire rate and
 * hunting targets. The constructor copies its arguments into the fields.
 */
using UnityEngine;

namespace MissionControler {
	public class MissionInfo {
		
		
		/// <summary>
		/// The constructor does not set these enemy counts, so they stay 0 unless assigned later.
		/// </summary>
		public int totalEnemiesToKill;
		public int totalEnemiesPointsToKill;
		public int totalEnemiesOnMap;
		public int maxEnemiesActive;
		public int totalStandaloneEnemies;
		public MissionType missionType;
		public MISSION_DIFFICULTY mission_difficulty;
		public int totalTime;
		public string name;
		public string missionImage;
		
		// Common settings
		public bool isNavigationActive;
		public MissionTime time;
		public bool successUponTimeEnd;
		/// <summary>
		/// position, guntype, enemyStartingStance and the two mission-type flags below are not set
		/// by the constructor and keep their default values.
		/// </summary>
		public PlayerPosition position;
		public int gold;
		public int cashToEarn;
		public int energyToConsume;
		public int xpToEarn;
		public GunType guntype;
		public int[] recommendedItems;
		public EnemyFireRateLevel fireRate;
		public EnemyStartingStance enemyStartingStance;
		
		// for Story mission
		public bool isObjective;
		public bool isBombDiffusionMission;
		public bool isCivilianRescueLevel;
		public string missionDescription;
		
		//for hunting
		public EnemyEnums.Name[] DinoNames;
		public string[] Targets;
		
		/// <summary>
		/// recommendedWeapons is stored in recommendedItems, fireRateLevel in fireRate, and image
		/// in missionImage. The arrays are stored as references, so later changes to the caller's
		/// arrays show up here.
		/// </summary>
		public MissionInfo(string name,int totalTime,MissionType type,EnemyFireRateLevel fireRateLevel,bool isNavigationActive,MissionTime time,
		                   bool successUponTimeEnd,int gold,int cashToEarn,int energyToConsume,int[] recommendedWeapons,int xpToEarn,
		                   string image,bool isObjective,
		                   string missionDescription,MISSION_DIFFICULTY mission_difficulty,EnemyEnums.Name[] dinoNames,string[] targets)
		{
			this.name=name;
			this.totalTime=totalTime;
			this.missionType=type;
			this.time=time;
			this.isNavigationActive=isNavigationActive;
			this.successUponTimeEnd=successUponTimeEnd;
			this.gold=gold;
			this.cashToEarn=cashToEarn;
			this.energyToConsume=energyToConsume;
			this.recommendedItems=recommendedWeapons;
			this.xpToEarn=xpToEarn;
			this.missionImage=image;
			fireRate=fireRateLevel;
			this.missionDescription=missionDescription;
			this.mission_difficulty = mission_difficulty;
			
			this.isObjective= isObjective;
			this.DinoNames=dinoNames;
			this.Targets = targets;
		}	
		
	}
}
