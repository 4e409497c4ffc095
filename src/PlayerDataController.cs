/*
 * Keeps one PlayerData record in a binary file under the persistent data path. On Awake the
 * surviving singleton loads the file. When no file exists, it builds defaults by copying each
 * inspector-configured gun into a serializable entry. It then saves at once, so the file exists on
 * every later launch.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
public class PlayerDataController : SingeltonBase<PlayerDataController> {
	[System.Serializable]
	public enum GUN_STATE
	{
		LOCKED,UNLOCKED,EQUIPED
	}
	private const string DataFileName = "/seamonsterdata.dat";	
	public PlayerGun[] GunsList;
	public GunItemStats gunItem;
	public PlayerItem playerItem;
	public PlayerItemBoost playerItemBoost;
	public PlayerGunSerialized playergun;
	[HideInInspector]
	public PlayerData playerData = new PlayerData();

	public override void Awake()
	{
		base.Awake ();
		// A duplicate instance stops here, so only the singleton reads and writes the file.
		if (SingeltonBase<PlayerDataController>.Instance != this) return;
		Load();
		Save();
	}
	void SetDefaultData()
	{
		// The saved gun array gets the same length and order as the inspector list, one copied
		// entry per gun.
		playerData.GunsList = new PlayerGunSerialized[GunsList.Length];
		playerData.gameVersion = 1;
		playerData.autoFire = false;
		playerData.isGunSwape = true;
		playerData.tutorialState=3;
		playerData.lastCompletedLevel = 1;
		for (int i = 0; i < GunsList.Length; i++) {
			
			playerData.GunsList[i] = new PlayerGunSerialized();
			playerData.GunsList[i].capicty = GunsList[i].capicty;
			playerData.GunsList[i].damage = GunsList[i].damage;
			playerData.GunsList[i].fireRate = GunsList[i].fireRate;
			playerData.GunsList[i].gunLevel = GunsList[i].gunLevel;
			playerData.GunsList[i].gunState = GunsList[i].gunState;
			playerData.GunsList[i].id = GunsList[i].id;
			playerData.GunsList[i].isAutoAim = GunsList[i].isAutoAim;
			playerData.GunsList[i].name = GunsList[i].name;
			playerData.GunsList[i].priceCash = GunsList[i].priceCash;
			playerData.GunsList[i].priceGold = GunsList[i].priceGold;
			playerData.GunsList[i].unlockRank = GunsList[i].unlockRank;
			playerData.GunsList[i].aboutGunMessage = GunsList[i].aboutGunMessage;
			playerData.GunsList[i].accuracy = GunsList[i].accuracy;
			playerData.GunsList[i].reloadTime = GunsList[i].reloadTime;
			playerData.GunsList[i].totalBullets = GunsList[i].totalBullets;
		}
	}
	void ExportData()
	{
	}
	void ImportData()
	{
	}
	void RestoreData()
	{
		ImportData ();		
	}
	
	public void Save() 
	{

		BinaryFormatter binaryFormatter = new BinaryFormatter();
		// File.Create truncates any existing file, so each save replaces the whole record.
		FileStream fileStream = File.Create(Application.persistentDataPath + DataFileName); 
		binaryFormatter.Serialize(fileStream, playerData);
		fileStream.Close(); 

	}
	public void Load() 
	{
		if (File.Exists(Application.persistentDataPath + DataFileName))
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			FileStream fileStream = File.Open(Application.persistentDataPath + DataFileName, FileMode.Open); 
			try
			{
				playerData = (PlayerData)binaryFormatter.Deserialize(fileStream);
			}
			finally
			{
				// The finally block closes the stream even when deserialization throws. The
				// exception still leaves Load and Awake before Save runs.
				fileStream.Close();
			}
			RestoreData ();
		}
		else
		{
//			it means game is run first time, so set default data
			SetDefaultData ();		
		}
		
	}
}
