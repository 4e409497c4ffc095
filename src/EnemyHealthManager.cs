/*
 * Turns an enemy health tier into starting health that grows with the current mission number, and
 * lowers health on each hit by the shared gun damage value.
 */
using UnityEngine;

public class EnemyHealthManager {
	private EnemyEnums.Health HealthType;
	public float health;
	public float MAX_HEALTH;

	/// <summary>
	/// A tier that matches no branch leaves health at its previous value before the mission bonus
	/// is added.
	/// </summary>
	public void setHealth (EnemyEnums.Health HealthParam) {
		HealthType = HealthParam;

		if (HealthType == EnemyEnums.Health.SINGLE_SHOT) {
			health = 40;
		} else if (HealthType == EnemyEnums.Health.LOWEST) {
			health = 80;
		} else if (HealthType == EnemyEnums.Health.LOW) {
			health = 180;
		} else if (HealthType == EnemyEnums.Health.MEDIUM) {
			health = 700;
		} else if (HealthType == EnemyEnums.Health.HIGH) {
			health = 1400;
		} else if (HealthType == EnemyEnums.Health.VERYHIGH) {
			health = 2300;
		} else if (HealthType == EnemyEnums.Health.SUPER_HIGH) {
			health = 4000;
		}else if (HealthType == EnemyEnums.Health.HULK){
			health=1800;
		}else if (HealthType == EnemyEnums.Health.BOSS){
			
			// Boss example for mission 4: the base is 7000, plus 7000*6/100 = 420 gives 7420, and
			// the mission bonus below adds 120 for 7540.
			if(UserPrefs.currentMissionNo<=5)
				health = 7000;
			else
				health=10000;
			float healthIncrease=health * (UserPrefs.currentMissionNo*1.5f)/100;
			health+=healthIncrease;
		}
		// Every tier gains 40 per mission after the first; MEDIUM on mission 3 gives 700 + 80 =
		// 780, which becomes both the maximum and the current health.
		MAX_HEALTH = adjustHealthAccLevels(health);
		health = MAX_HEALTH;
	}

	public float adjustHealthAccLevels(float Health){
		Health+=((UserPrefs.currentMissionNo - 1) * 40);
		return Health;
	}

	public float getCurrentHealth () {
		return health;
	}

	public void subtractHealth () {
		// Each active flag raises the static EnemyController.DISTANCE_BASE_GUN_DAMAGE by half and
		// stores it back, so the raise persists for later hits and compounds when both flags are
		// set.
		if((Constants.isFiftryPercentDamagePowerUp)){
			EnemyController.DISTANCE_BASE_GUN_DAMAGE += (EnemyController.DISTANCE_BASE_GUN_DAMAGE / 2);
		}
		if(SingeltonBase<PlayerDataController>.Instance.playerData.isfiftyPercentDamage){
			EnemyController.DISTANCE_BASE_GUN_DAMAGE += (EnemyController.DISTANCE_BASE_GUN_DAMAGE / 2);
			health = health - EnemyController.DISTANCE_BASE_GUN_DAMAGE;		
		
		}else{
			health = health - EnemyController.DISTANCE_BASE_GUN_DAMAGE;
		}

	}

	public void instantDeath () {
		health = 0f;
	}
}
