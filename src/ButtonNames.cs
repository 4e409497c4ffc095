/*
 * Gives each on-screen button a fixed integer code, from HOME at 0 to RATE_US_BY_STARS at 50,
 * nested in a MonoBehaviour that holds nothing else.
 */
using UnityEngine;

public class ButtonNames : MonoBehaviour {
	
	 /// <summary>
	 /// Every member has its own explicit number, so reordering lines leaves each code unchanged; a
	 /// new button should take the next free value, 51.
	 /// </summary>
	 public enum ButtonName{
		    HOME= 0,
			ADDCASH =1,
			MOVEBACKWARD =2,
			MOVEFORWARD =3,
			PLAY =4,
			STORE =5,
			BUYGUN =6,
			MISSIONS =7,
			FACEBOOK =8 ,
			MOREGAMES =9,
			TWITTER =10,
			ACHIEVEMENT =11,
			LEADERBOARD =12,
			SETTINGS =13,
			BANK =14,
			BACK =15,
			EQUIP =16,
			BUYHEALTHKIT =17,
			BUYSHIELD =18,
			DEALS =19,
			BUYCASH =20,
			CANCEL =21,
			OK =22,
			RETRY =23,
			NEXT =24,
			PAUSE =25,
			HEALTHKIT =26,
			RELOAD =27,
			ACTION =28,
			SKIP =29,
			FIRE =30,
			TAP =31,
			ABORT = 32,
			RESUME =33,
			CROUCH =34,
			GET =35,
			FREECASH =36,
			BUYPACKAGE = 37,
			RATEUS = 38,
			RADIUS_UP = 39,
			RADIUS_DOWN = 40,
			E_FOLLOW_UP = 41,
			E_FOLLOW_DOWN = 42,
			SELECT  = 43,
			LEVEL  = 44,
			BUY_ALL_EPISODES   = 45,
			RESTORE = 46,
			BINOCOLAR =47,
			PREV =48,
			INAPP =49,
			RATE_US_BY_STARS=50,

	 
	 }
	
	
}
